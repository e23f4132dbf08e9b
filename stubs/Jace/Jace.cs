// Stand-in for package Jace (written from the callers): a small recursive-descent evaluator of
// arithmetic formulas (+ - * / ^ %, unary signs, parentheses, numbers in the options' culture).
using System.Globalization;
using Jace.Execution;

namespace Jace.Execution
{
    public enum ExecutionMode
    {
        Interpreted,
        Compiled
    }
}

namespace Jace
{
    public class JaceOptions
    {
        public CultureInfo CultureInfo { get; set; } = CultureInfo.CurrentCulture;
        /// <summary>
        /// Of these options the stub reads only CultureInfo. ExecutionMode, CacheEnabled,
        /// OptimizerEnabled and CaseSensitive are stored but change nothing here, whereas Jace
        /// compiles, caches and optimizes formulas by them.
        /// </summary>
        public ExecutionMode ExecutionMode { get; set; } = ExecutionMode.Compiled;
        public bool CacheEnabled { get; set; } = true;
        public bool OptimizerEnabled { get; set; } = true;
        public bool CaseSensitive { get; set; }
    }

    public class ParseException : Exception
    {
        public ParseException(string message) : base(message) { }
    }

    public class CalculationEngine
    {
        private readonly JaceOptions _options;

        public CalculationEngine() : this(new JaceOptions()) { }

        public CalculationEngine(JaceOptions options) => _options = options;

        /// <summary>
        /// Only numbers and operators are accepted here, and a letter raises ParseException; Jace
        /// also evaluates variables, constants such as pi and functions such as sin.
        /// </summary>
        public double Calculate(string formulaText) => new Parser(formulaText, _options.CultureInfo).Run();

        private sealed class Parser(string text, CultureInfo culture)
        {
            private int _pos;

            public double Run()
            {
                var value = Expression();
                SkipSpaces();
                if (_pos < text.Length)
                    throw new ParseException($"Unexpected '{text[_pos]}' at position {_pos}.");
                return value;
            }

            private double Expression()
            {
                var value = Term();
                while (true)
                {
                    if (Take('+')) value += Term();
                    else if (Take('-')) value -= Term();
                    else return value;
                }
            }

            private double Term()
            {
                var value = Power();
                while (true)
                {
                    if (Take('*')) value *= Power();
                    else if (Take('/')) value /= Power();
                    else if (Take('%')) value %= Power();
                    else return value;
                }
            }

            private double Power()
            {
                var value = Unary();
                return Take('^') ? Math.Pow(value, Power()) : value;
            }

            private double Unary()
            {
                if (Take('-')) return -Unary();
                if (Take('+')) return Unary();
                return Primary();
            }

            private double Primary()
            {
                if (Take('('))
                {
                    var value = Expression();
                    if (!Take(')'))
                        throw new ParseException($"Missing ')' at position {_pos}.");
                    return value;
                }

                SkipSpaces();
                var separator = culture.NumberFormat.NumberDecimalSeparator;
                var start = _pos;
                while (_pos < text.Length && (char.IsDigit(text[_pos]) || string.CompareOrdinal(text, _pos, separator, 0, separator.Length) == 0))
                    _pos += char.IsDigit(text[_pos]) ? 1 : separator.Length;
                if (_pos < text.Length && (text[_pos] == 'e' || text[_pos] == 'E') && _pos > start)
                {
                    var save = _pos++;
                    if (_pos < text.Length && (text[_pos] == '+' || text[_pos] == '-')) _pos++;
                    if (_pos < text.Length && char.IsDigit(text[_pos]))
                        while (_pos < text.Length && char.IsDigit(text[_pos])) _pos++;
                    else
                        _pos = save;
                }
                if (_pos == start)
                    throw new ParseException(_pos < text.Length ? $"Unexpected '{text[_pos]}' at position {_pos}." : "Unexpected end of formula.");
                return double.Parse(text.AsSpan(start, _pos - start), NumberStyles.Float, culture);
            }

            private bool Take(char c)
            {
                SkipSpaces();
                if (_pos < text.Length && text[_pos] == c)
                {
                    _pos++;
                    return true;
                }
                return false;
            }

            private void SkipSpaces()
            {
                while (_pos < text.Length && char.IsWhiteSpace(text[_pos])) _pos++;
            }
        }
    }
}
