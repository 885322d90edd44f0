# Parameter (expression) commands; sourced by run.sh with the service running.
p=$work/p.prt q=$work/q.prt
nx createpart "$q" > /dev/null
nx createpart "$p" > /dev/null
check "create a Number with units" "okay" "$(nx set_parameter_equation len 5 type=Number units=MilliMeter)"
check "create each other type" "okay okay okay okay okay okay" "$(echo $(
    nx set_parameter_equation w 2*len type=Number
    nx set_parameter_equation s '"abc"' type=String
    nx set_parameter_equation i 3 type=Integer
    nx set_parameter_equation b true type=Boolean
    nx set_parameter_equation pt 'Point(1,2,len)' type=Point
    nx set_parameter_equation v 'Vector(0,0,1)' type=Vector))"
check "new name without type" "NXCLIENT_ERROR: a type must be specified to create a new expression" \
    "$(nx set_parameter_equation x 1)"
check "units that do not exist" "NXCLIENT_ERROR: invalid units \`Furlong': no unit named Furlong" \
    "$(nx set_parameter_equation x 1 type=Number units=Furlong)"
check "expressions" 'Record( name = "len", value = "5", units = "MilliMeter", type = "Number", equation = "len=5", desc = "");
Record( name = "w", value = "10", type = "Number", equation = "w=2*len", desc = "");
Record( name = "s", value = "\"abc\"", type = "String", equation = "s=\"abc\"", desc = "");
Record( name = "i", value = "3", type = "Integer", equation = "i=3", desc = "");
Record( name = "b", value = "True", type = "Boolean", equation = "b=true", desc = "");
Record( name = "pt", value = "1,2,5", type = "Point", equation = "pt=Point(1,2,len)", desc = "");
Record( name = "v", value = "0,0,1", type = "Vector", equation = "v=Vector(0,0,1)", desc = "");' "$(nx expressions)"
check "gev of each type" '5 10 "abc" 3 True 1,2,5 0,0,1' "$(echo $(for n in len w s i b pt v; do nx gev $n; done))"
check "sev, and what depends on it" "okay 14" "$(nx sev len 7) $(nx get_parameter_value w)"
check "set_parameter_equation on an existing name" "okay 4" "$(nx set_parameter_equation i 4) $(nx gev i)"
check "right-hand side that does not evaluate" "unable to update session" "$(nx set_parameter_value w 'len+zz')"
nx sev w 2*len > /dev/null
check "sev of an unknown name" "NXCLIENT_ERROR: no expression named \`zz' found" "$(nx sev zz 1)"
check "gev of an unknown name" "NXCLIENT_ERROR: no parameter named \`zz' found" "$(nx gev zz)"
check "get_parameter_equation" 'w=2*len s=\"abc\"' "$(echo $(nx get_parameter_equation w; nx get_parameter_equation s))"
check "get_parameter_type and description" "Point|" "$(nx get_parameter_type pt)|$(nx get_parameter_description w)"
check "gpu" "MilliMeter|" "$(nx gpu len)|$(nx get_parameter_units w)"
check "set_parameter_units" "okay Inch" "$(nx set_parameter_units w Inch) $(nx gpu w)"
check "set_parameter_units on a String" \
    "NXCLIENT_ERROR: units are available only for parameters of type Number, but \`s' has type String" \
    "$(nx set_parameter_units s Inch)"
check "part= on a part that is not the work part" \
    'okay okay 6 c=6 Number okay Inch Record( name = "c", value = "6", units = "Inch", type = "Number", equation = "c=6", desc = ""); NXCLIENT_ERROR: no parameter named `c'"'"' found' \
    "$(echo $(
    nx set_parameter_equation c 3 part="$q" type=Number
    nx sev c 6 part="$q"
    nx gev c part="$q"
    nx get_parameter_equation c part="$q"
    nx get_parameter_type c part="$q"
    nx set_parameter_units c Inch part="$q"
    nx gpu c part="$q"
    nx expressions part="$q"
    nx gev c))"
check "saved expressions open again" "okay okay okay 7 Inch" \
    "$(echo $(nx save; nx closepart "$p"; nx openpart "$p"; nx gev len; nx gpu w))"
