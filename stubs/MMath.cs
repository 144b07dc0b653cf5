// Stand-in for the MMath math library that globalfunction.Calculate calls; no registry serves
// it. Calcs.Eval hands the arithmetic to NCalc (NCalcSync) and adds only what NCalc lacks of
// globalfunction.m_funcs and isSplit. NCalc's own functions (sin, max, log(x, base),
// round(x, digits), if, ...) answer to any case, and its own "not" (logical) and "!" stay.
using System;
using System.Collections.Generic;
using System.Linq;
using NCalc;
using NCalc.Handlers;

namespace MMath
{
    public static class Calcs
    {
        static readonly Random random = new Random();

        static readonly Dictionary<string, ExpressionFunction> functions = new Dictionary<string, ExpressionFunction>(StringComparer.OrdinalIgnoreCase)
        {
            ["arcsin"] = a => Math.Asin(D(a, 0)),
            ["arccos"] = a => Math.Acos(D(a, 0)),
            ["arctan"] = a => Math.Atan(D(a, 0)),
            ["neg"] = a => -D(a, 0),
            ["pos"] = a => D(a, 0),
            ["div"] = a => L(a, 0) / L(a, 1),
            ["mod"] = a => D(a, 0) % D(a, 1),
            // Bitwise on whole numbers, as And, Or and Xor are in Visual Basic.
            ["and"] = a => L(a, 0) & L(a, 1),
            ["or"] = a => L(a, 0) | L(a, 1),
            ["xor"] = a => L(a, 0) ^ L(a, 1),
            ["lshiff"] = a => L(a, 0) << (int)L(a, 1),
            ["rshiff"] = a => L(a, 0) >> (int)L(a, 1),
            ["rnd"] = a => random.NextDouble(),
            // A whole number from a to b, both included.
            ["rndb"] = a => random.Next((int)L(a, 0), (int)L(a, 1) + 1),
            ["count"] = a => a.Count,
            // ifdef(name, then, else): a name that is no variable or bit field reaches NCalc
            // unknown.
            ["ifdef"] = a => Defined(a) ? a.Evaluate(1) : a.Evaluate(2),
            ["ifndef"] = a => Defined(a) ? a.Evaluate(2) : a.Evaluate(1),
            ["equal"] = a => D(a, 0) == D(a, 1),
            // range(x, low, high): whether low <= x <= high.
            ["range"] = a => D(a, 1) <= D(a, 0) && D(a, 0) <= D(a, 2),
        };

        static double D(FunctionData a, int i) => Convert.ToDouble(a.Evaluate(i));

        // Whole numbers are rounded as Visual Basic's CLng does.
        static long L(FunctionData a, int i) => Convert.ToInt64(a.Evaluate(i));

        static bool Defined(FunctionData a)
        {
            try
            {
                a.Evaluate(0);
                return true;
            }
            catch (NCalc.Exceptions.NCalcParameterNotDefinedException)
            {
                return false;
            }
        }

        // ';' separates arguments as ',' does.
        static readonly ExpressionConfiguration configuration = new ExpressionConfiguration
        {
            Parsing = new LogicalExpressionParserOptions { ArgumentSeparator = ArgumentSeparator.Comma | ArgumentSeparator.Semicolon },
            Evaluation = new ExpressionEvaluationOptions { IgnoreCaseAtBuiltInFunctions = true },
        };

        /// <summary>
        /// The divisions of the tree in the order of their signs in the text.
        /// </summary>
        static IEnumerable<BinaryExpression> Divisions(LogicalExpression e)
        {
            switch (e)
            {
                case BinaryExpression b:
                    return Divisions(b.LeftExpression).Concat(b.Type == BinaryExpressionType.Div ? new[] { b } : new BinaryExpression[0]).Concat(Divisions(b.RightExpression));
                case UnaryExpression u:
                    return Divisions(u.Expression);
                case TernaryExpression t:
                    return Divisions(t.LeftExpression).Concat(Divisions(t.MiddleExpression)).Concat(Divisions(t.RightExpression));
                case Function f:
                    return Divisions(f.Parameters);
                case LogicalExpressionList l:
                    return l.SelectMany(Divisions);
                default:
                    return new BinaryExpression[0];
            }
        }

        /// <summary>
        /// '^' is the power (NCalc's "**"). '\' is integer division as in Visual Basic: NCalc
        /// reads it as '/', and the divisions that stood for '\' are found by their place.
        /// </summary>
        public static object Eval(string expression)
        {
            Expression e = new Expression(expression.Replace("^", "**").Replace("\\", "/"), configuration, new ExpressionContext { Functions = functions });
            List<BinaryExpression> divisions = Divisions(e.GetLogicalExpression()).ToList();
            List<char> signs = expression.Where(c => c == '/' || c == '\\').ToList();
            e.EvaluateBinary += a =>
            {
                int i = divisions.IndexOf(a.BinaryExpression);
                if (i >= 0 && signs[i] == '\\')
                {
                    a.Result = Convert.ToInt64(a.LeftValue()) / Convert.ToInt64(a.RightValue());
                }
            };
            return e.Evaluate();
        }
    }
}
