// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// Criteria are kept as text; registered custom functions are kept by name. Nothing evaluates criteria.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DevExpress.Data.Filtering
{
    public enum FunctionCategory { DateTime, Logical, Math, Text, All, Custom }
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like, BitwiseAnd, BitwiseOr, BitwiseXor, Divide, Modulo, Multiply, Plus, Minus }
    public enum GroupOperatorType { And, Or }
    public enum UnaryOperatorType { BitwiseNot, Plus, Minus, Not, IsNull }

    public partial interface ICustomFunctionOperator
    {
        string Name { get; }
        object Evaluate(params object[] operands);
        Type ResultType(params Type[] operands);
    }

    public partial interface ICustomFunctionOperatorBrowsable : ICustomFunctionOperator
    {
        FunctionCategory Category { get; }
        string Description { get; }
        int MaxOperandCount { get; }
        int MinOperandCount { get; }
        bool IsValidOperandCount(int count);
        bool IsValidOperandType(int operandIndex, int operandCount, Type type);
    }

    public partial interface ICustomFunctionOperatorFormattable : ICustomFunctionOperator
    {
        string Format(Type providerType, params string[] operands);
    }

    public abstract partial class CriteriaOperator
    {
        static readonly Dictionary<string, ICustomFunctionOperator> CustomFunctions = new(StringComparer.OrdinalIgnoreCase);

        public static void RegisterCustomFunction(ICustomFunctionOperator customFunction) { lock (CustomFunctions) CustomFunctions[customFunction.Name] = customFunction; }
        public static void RegisterCustomFunctions(IEnumerable<ICustomFunctionOperator> customFunctions) { foreach (var f in customFunctions) RegisterCustomFunction(f); }
        public static bool UnregisterCustomFunction(string functionName) { lock (CustomFunctions) return CustomFunctions.Remove(functionName); }
        public static bool UnregisterCustomFunction(ICustomFunctionOperator customFunction) => UnregisterCustomFunction(customFunction.Name);
        public static ICustomFunctionOperator GetCustomFunction(string functionName) { lock (CustomFunctions) return CustomFunctions.TryGetValue(functionName, out var f) ? f : null; }
        public static ICustomFunctionOperator[] GetCustomFunctions() { lock (CustomFunctions) return CustomFunctions.Values.ToArray(); }

        /// <summary>Keeps the criteria text; positional '?' parameters are replaced by their literal values.</summary>
        public static CriteriaOperator Parse(string criteria, params object[] parameters)
        {
            if (string.IsNullOrWhiteSpace(criteria)) return null;
            if (parameters != null && parameters.Length > 0)
            {
                var i = 0;
                // Every '?' is replaced by a literal, even one inside a quoted string, and the
                // text is neither parsed nor checked. DevExpress builds an operator tree, treats a
                // quoted '?' as text and throws on bad syntax. Example: Parse("[A] = ?", 5) keeps
                // "[A] = 5".
                criteria = string.Concat(criteria.Select(c => c == '?' && i < parameters.Length ? OperandValue.Literal(parameters[i++]) : c.ToString()));
            }
            return new ParsedCriteria(criteria);
        }
        /// <summary>
        /// TryParse here gives exactly what Parse gives, so invalid text comes back as a criteria
        /// object instead of null.
        /// </summary>
        public static CriteriaOperator TryParse(string criteria, params object[] parameters) => Parse(criteria, parameters);
        public static string ToString(CriteriaOperator criteria) => criteria?.ToString() ?? string.Empty;
        /// <summary>
        /// Criteria count as equal here only when their text matches, so Parse("[A]=1") and new
        /// BinaryOperator("A", 1), which prints "[A] = 1", differ; DevExpress compares the operator
        /// trees.
        /// </summary>
        public static bool CriterionEquals(CriteriaOperator a, CriteriaOperator b) => ToString(a) == ToString(b);
        public static bool ReferenceEqualsNull(CriteriaOperator criteria) => criteria is null;
        public static CriteriaOperator And(params CriteriaOperator[] operands) => GroupOperator.Combine(GroupOperatorType.And, operands);
        public static CriteriaOperator Or(params CriteriaOperator[] operands) => GroupOperator.Combine(GroupOperatorType.Or, operands);
        public static CriteriaOperator And(IEnumerable<CriteriaOperator> operands) => And(operands.ToArray());
        public static CriteriaOperator Or(IEnumerable<CriteriaOperator> operands) => Or(operands.ToArray());
        public string LegacyToString() => ToString();
        public static CriteriaOperator operator &(CriteriaOperator a, CriteriaOperator b) => And(a, b);
        public static CriteriaOperator operator |(CriteriaOperator a, CriteriaOperator b) => Or(a, b);
        public static CriteriaOperator operator !(CriteriaOperator a) => new UnaryOperator(UnaryOperatorType.Not, a);
    }

    internal sealed partial class ParsedCriteria : CriteriaOperator
    {
        readonly string _text;
        public ParsedCriteria(string text) { _text = text; }
        public override string ToString() => _text;
    }

    public partial class OperandProperty : CriteriaOperator
    {
        public OperandProperty() { }
        public OperandProperty(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; set; }
        public override string ToString() => $"[{PropertyName}]";
    }

    public partial class OperandValue : CriteriaOperator
    {
        public OperandValue() { }
        public OperandValue(object value) { Value = value; }
        public object Value { get; set; }
        public override string ToString() => Literal(Value);
        internal static string Literal(object value) => value switch
        {
            null => "null",
            string s => "'" + s.Replace("'", "''") + "'",
            bool b => b ? "True" : "False",
            DateTime d => "#" + d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "#",
            Guid g => "{" + g + "}",
            Enum e => Convert.ToInt64(e, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture),
            IFormattable f => f.ToString(null, CultureInfo.InvariantCulture) + (value is decimal ? "m" : string.Empty),
            _ => "'" + value + "'",
        };
    }

    public partial class ConstantValue : OperandValue
    {
        public ConstantValue() { }
        public ConstantValue(object value) : base(value) { }
    }

    public partial class OperandParameter : OperandValue
    {
        public OperandParameter() { }
        public OperandParameter(string parameterName) { ParameterName = parameterName; }
        public OperandParameter(string parameterName, object value) : base(value) { ParameterName = parameterName; }
        public string ParameterName { get; set; }
        public override string ToString() => "?" + ParameterName;
    }

    public partial class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator() { }
        public BinaryOperator(CriteriaOperator left, CriteriaOperator right, BinaryOperatorType type) { LeftOperand = left; RightOperand = right; OperatorType = type; }
        public BinaryOperator(string propertyName, object value) : this(new OperandProperty(propertyName), new OperandValue(value), BinaryOperatorType.Equal) { }
        public BinaryOperator(string propertyName, object value, BinaryOperatorType type) : this(new OperandProperty(propertyName), new OperandValue(value), type) { }
        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperator RightOperand { get; set; }
        public BinaryOperatorType OperatorType { get; set; }
        public override string ToString() => $"{LeftOperand} {Symbol(OperatorType)} {RightOperand}";
        static string Symbol(BinaryOperatorType t) => t switch
        {
            BinaryOperatorType.Equal => "=", BinaryOperatorType.NotEqual => "<>", BinaryOperatorType.Greater => ">", BinaryOperatorType.Less => "<",
            BinaryOperatorType.LessOrEqual => "<=", BinaryOperatorType.GreaterOrEqual => ">=", BinaryOperatorType.Like => "Like", BinaryOperatorType.BitwiseAnd => "&",
            BinaryOperatorType.BitwiseOr => "|", BinaryOperatorType.BitwiseXor => "^", BinaryOperatorType.Divide => "/", BinaryOperatorType.Modulo => "%",
            BinaryOperatorType.Multiply => "*", BinaryOperatorType.Plus => "+", _ => "-",
        };
    }

    public partial class UnaryOperator : CriteriaOperator
    {
        public UnaryOperator() { }
        public UnaryOperator(UnaryOperatorType type, CriteriaOperator operand) { OperatorType = type; Operand = operand; }
        public UnaryOperator(UnaryOperatorType type, string propertyName) : this(type, new OperandProperty(propertyName)) { }
        public UnaryOperatorType OperatorType { get; set; }
        public CriteriaOperator Operand { get; set; }
        public override string ToString() => OperatorType switch
        {
            UnaryOperatorType.Not => $"Not ({Operand})",
            UnaryOperatorType.IsNull => $"{Operand} Is Null",
            UnaryOperatorType.Minus => $"-{Operand}",
            UnaryOperatorType.BitwiseNot => $"~{Operand}",
            _ => $"+{Operand}",
        };
    }

    public partial class GroupOperator : CriteriaOperator
    {
        public GroupOperator() { }
        public GroupOperator(params CriteriaOperator[] operands) : this(GroupOperatorType.And, operands) { }
        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands) { OperatorType = type; Operands.AddRange(operands.Where(o => o is not null)); }
        public GroupOperator(GroupOperatorType type, IEnumerable<CriteriaOperator> operands) : this(type, operands.ToArray()) { }
        public GroupOperatorType OperatorType { get; set; }
        public List<CriteriaOperator> Operands { get; } = new List<CriteriaOperator>();
        public static CriteriaOperator Combine(GroupOperatorType type, params CriteriaOperator[] operands)
        {
            var list = operands.Where(o => o is not null).ToArray();
            return list.Length switch { 0 => null, 1 => list[0], _ => new GroupOperator(type, list) };
        }
        public static CriteriaOperator And(params CriteriaOperator[] operands) => Combine(GroupOperatorType.And, operands);
        public static CriteriaOperator Or(params CriteriaOperator[] operands) => Combine(GroupOperatorType.Or, operands);
        public override string ToString() => string.Join(OperatorType == GroupOperatorType.And ? " And " : " Or ", Operands.Select(o => "(" + o + ")"));
    }

    public partial class InOperator : CriteriaOperator
    {
        public InOperator() { }
        public InOperator(CriteriaOperator leftOperand, params CriteriaOperator[] operands) { LeftOperand = leftOperand; Operands.AddRange(operands); }
        public InOperator(string propertyName, System.Collections.IEnumerable values) : this(new OperandProperty(propertyName), values.Cast<object>().Select(v => (CriteriaOperator)new OperandValue(v)).ToArray()) { }
        public CriteriaOperator LeftOperand { get; set; }
        public List<CriteriaOperator> Operands { get; } = new List<CriteriaOperator>();
        public override string ToString() => $"{LeftOperand} In ({string.Join(", ", Operands)})";
    }

    public partial class BetweenOperator : CriteriaOperator
    {
        public BetweenOperator() { }
        public BetweenOperator(CriteriaOperator test, CriteriaOperator begin, CriteriaOperator end) { TestExpression = test; BeginExpression = begin; EndExpression = end; }
        public BetweenOperator(string propertyName, object begin, object end) : this(new OperandProperty(propertyName), new OperandValue(begin), new OperandValue(end)) { }
        public CriteriaOperator TestExpression { get; set; }
        public CriteriaOperator BeginExpression { get; set; }
        public CriteriaOperator EndExpression { get; set; }
        public override string ToString() => $"{TestExpression} Between({BeginExpression}, {EndExpression})";
    }

    public enum FunctionOperatorType { None, Custom, CustomNonDeterministic, Iif, IsNull, IsNullOrEmpty, Trim, Len, Substring, Upper, Lower, Concat, Contains, StartsWith, EndsWith, ToStr, Today, Now, GetDate, Abs, Round }

    public partial class FunctionOperator : CriteriaOperator
    {
        public FunctionOperator() { }
        public FunctionOperator(FunctionOperatorType type, params CriteriaOperator[] operands) { OperatorType = type; Operands.AddRange(operands); }
        public FunctionOperator(string customFunctionName, params CriteriaOperator[] operands) { OperatorType = FunctionOperatorType.Custom; Operands.Add(new OperandValue(customFunctionName)); Operands.AddRange(operands); }
        public FunctionOperatorType OperatorType { get; set; }
        public List<CriteriaOperator> Operands { get; } = new List<CriteriaOperator>();
        public override string ToString() => OperatorType == FunctionOperatorType.Custom && Operands.FirstOrDefault() is OperandValue { Value: string name }
            ? $"{name}({string.Join(", ", Operands.Skip(1))})"
            : $"{OperatorType}({string.Join(", ", Operands)})";
    }
}
