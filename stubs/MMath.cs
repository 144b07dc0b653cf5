// Stand-in for the MMath math library that globalfunction.Calculate calls; no registry serves
// it. Calcs.Eval hands the arithmetic to NCalc (NCalcSync).
namespace MMath
{
    public static class Calcs
    {
        public static object Eval(string expression)
        {
            return new NCalc.Expression(expression).Evaluate();
        }
    }
}
