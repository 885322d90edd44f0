# Geometry commands, in the work part; sourced by run.sh with the service running.
nx createpart "$work/g.prt" > /dev/null
check "line" "okay" "$(nx line)"
t=$(nx create_segment thick dashed 0 0 0 3 4 0)
check "segment" "0,0,0 3,4,0 5" "$(nx segment_start $t) $(nx segment_end $t) $(nx segment_length $t)"
check "create_segment usage" \
    "create_segment <width> <style> <from_x> <from_y> <from_z> <to_x> <to_y> <to_z>" "$(nx create_segment 1 2)"
check "unknown segment" "NXCLIENT_ERROR: no such segment" "$(nx segment_start 99999)"
t=$(nx create_block 1 2 3 10 20 30)
check "block" "1,2,3 10 20 30" "$(nx block_origin $t) $(nx block_length $t) $(nx block_width $t) $(nx block_height $t)"
t=$(nx create_cone 0 0 0 0 0 1 5 4 2)
check "cone" "0,0,0 0,0,1 5 4 2" "$(echo $(for c in origin direction height baseradius topradius; do nx cone_$c $t; done))"
t=$(nx create_cylinder 1 1 1 0 1 0 3)
check "cylinder" "1,1,1 0,1,0 3" "$(nx cylinder_origin $t) $(nx cylinder_direction $t) $(nx cylinder_radius $t)"
t=$(nx create_sphere 10 1 2 3)
check "sphere" "1,2,3 5" "$(nx sphere_centre $t) $(nx sphere_radius $t)"
check "unknown feature" "block cone cylinder sphere" "$(echo $(
    nx block_width 99999; nx cone_height 99999; nx cylinder_origin 99999; nx sphere_centre 99999) | sed 's/NXCLIENT_ERROR: no such //g')"
r='density = "7.83E-06", solid? = "True", sheet? = "False", owner = "'"$work/g.prt"'");'
check "bodies" "Record( journalIdentifier = \"BLOCK(N)\", tag = \"N\", $r
Record( journalIdentifier = \"CONE(N)\", tag = \"N\", $r
Record( journalIdentifier = \"CYLINDER(N)\", tag = \"N\", $r
Record( journalIdentifier = \"SPHERE(N)\", tag = \"N\", $r" "$(nx bodies | sed 's/([0-9]*)/(N)/; s/tag = "[0-9]*"/tag = "N"/')"
check "drawing marks the part modified" "okay okay NXCLIENT_ERROR: Part $work/g.prt is modified" \
    "$(echo $(nx save; nx line; nx closepart "$work/g.prt"))"
