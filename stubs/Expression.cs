// Stand-in for the CAD host's API (assembly NXOpen), not the host itself: only the types and
// members that the service and the client call, kept plain. This file: expressions and units.
using System;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;

namespace NXOpen
{
    /// <summary>
    /// name=rhs in a part. A Number's right-hand side is arithmetic in which the names of the part's
    /// other expressions stand for their values; a right-hand side that does not evaluate throws
    /// NXException when its value is read.
    /// </summary>
    public class Expression : MarshalByRefObject
    {
        private readonly Part part;
        private string rightHandSide;
        private Unit units;
        private bool evaluating;

        internal Expression(Part part, string type, string name, string rightHandSide)
        {
            this.part = part;
            Type = type;
            Name = name;
            this.rightHandSide = rightHandSide;
        }

        public string Name { get; private set; }
        public string Type { get; private set; }
        public string Description { get { return null; } }
        public string Equation { get { return Name + "=" + rightHandSide; } }

        public string RightHandSide
        {
            get { return rightHandSide; }
            set { rightHandSide = value; part.Modified = true; }
        }

        public Unit Units
        {
            get { return units; }
            set { units = value; part.Modified = true; }
        }

        public double Value { get { return Evaluate(() => Compute(rightHandSide)); } }
        public int IntegerValue { get { return Evaluate(() => Convert.ToInt32(Compute(rightHandSide))); } }
        public bool BooleanValue { get { return Evaluate(() => bool.Parse(rightHandSide.Trim())); } }
        public string StringValue { get { return Evaluate(() => Parse("^\"(.*)\"$")[1].Value); } }

        public Point3d PointValue
        {
            get { return Evaluate(() => { double[] c = Triple("Point"); return new Point3d(c[0], c[1], c[2]); }); }
        }

        public Vector3d VectorValue
        {
            get { return Evaluate(() => { double[] c = Triple("Vector"); return new Vector3d(c[0], c[1], c[2]); }); }
        }

        /// <summary>
        /// The value in the form of the expression's type.
        /// </summary>
        internal object Evaluate()
        {
            switch (Type)
            {
                case "Point": return PointValue;
                case "Vector": return VectorValue;
                case "Boolean": return BooleanValue;
                case "String": return StringValue;
                case "Integer": return IntegerValue;
                default: return Value;
            }
        }

        private T Evaluate<T>(Func<T> evaluate)
        {
            if (evaluating)
                throw new NXException("circular reference in " + Equation);
            evaluating = true;
            try { return evaluate(); }
            catch (NXException) { throw; }
            catch (Exception e) { throw new NXException("cannot evaluate " + Equation + ": " + e.Message); }
            finally { evaluating = false; }
        }

        private GroupCollection Parse(string pattern)
        {
            Match match = Regex.Match(rightHandSide, pattern);
            if (!match.Success)
                throw new FormatException("not of type " + Type);
            return match.Groups;
        }

        private double[] Triple(string kind)
        {
            GroupCollection c = Parse(@"^\s*" + kind + @"\s*\((.*),(.*),(.*)\)\s*$");
            return new double[] { Compute(c[1].Value), Compute(c[2].Value), Compute(c[3].Value) };
        }

        private double Compute(string text)
        {
            // Each identifier in the right-hand side is looked up as another expression of the
            // part, so function calls such as sqrt(x) fail here as missing expressions, while NX
            // provides built-in functions; DataTable.Compute does the remaining arithmetic.
            string arithmetic = Regex.Replace(text, @"\b[A-Za-z_]\w*",
                name => "(" + Find(name.Value).Value.ToString("R", CultureInfo.InvariantCulture) + ")");
            return Convert.ToDouble(new DataTable().Compute(arithmetic, ""));
        }

        private Expression Find(string name)
        {
            foreach (Expression expr in part.Expressions.ToArray())
                if (expr.Name == name)
                    return expr;
            throw new NXException("no expression named " + name);
        }
    }

    public class ExpressionCollection : ObjectCollection<Expression>
    {
        internal ExpressionCollection(Part part) : base(part)
        {
        }

        /// <summary>
        /// The equation is name=rhs.
        /// </summary>
        public Expression CreateExpression(string type, string equation)
        {
            int eq = equation.IndexOf('=');
            return Add(new Expression(part, type, equation.Substring(0, eq), equation.Substring(eq + 1)));
        }

        public Expression CreateWithUnits(string equation, Unit units)
        {
            Expression expr = CreateExpression("Number", equation);
            expr.Units = units;
            return expr;
        }
    }

    public class Unit : MarshalByRefObject
    {
        internal Unit(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class UnitCollection : MarshalByRefObject
    {
        private static readonly string[] names = { "MilliMeter", "CentiMeter", "Meter", "Inch", "Foot" };

        public Unit FindObject(string name)
        {
            if (Array.IndexOf(names, name) < 0)
                throw new NXException("no unit named " + name);
            // Each call gives a new Unit object for a name in the fixed list of five, whereas NX
            // returns the part's own existing unit object.
            return new Unit(name);
        }
    }
}
