/*
 * Registers a report function "GetEnumName" that turns a stored number into an enum's display
 * name. Operand 0 holds the number and operand 1 names the enum. "AdditionType" and
 * "AdditionStatus" are mapped through their GetName extension. Any other name, or a null value,
 * yields an empty string.
 */
using DevExpress.Data.Filtering;
using System;
using System.Linq;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;

namespace Misazo.MeldeVan.Infrastructure.Reporting
{
    public sealed class GetEnumNameFunction : ICustomFunctionOperatorBrowsable
    {
        public string Name { get { return "GetEnumName"; } }

        public FunctionCategory Category { get { return FunctionCategory.Custom; } }

        public string Description { get { return "Get Enum Name"; } }

        public int MaxOperandCount { get { return 2; } }
        public int MinOperandCount { get { return 2; } }

        public Type ResultType(params Type[] operands)
        {
            return typeof(string);
        }

        public object Evaluate(params object[] operands)
        {
            string res;

            // The cast throws if operand 1 is not a string. A null operand 1 falls through to the
            // default case.
            switch ((string)operands[1])
            {
                case "AdditionType":
                    {
                        // Operand 0 is boxed as byte, short or int, so it is converted to the enum
                        // type rather than unboxed directly; a null value yields an empty string.
                        res = operands[0] == null ? string.Empty : ((AdditionType)Enum.ToObject(typeof(AdditionType), operands[0])).GetName();
                    }
                    break;
                case "AdditionStatus":
                    {
                        // Example: operands (2, "AdditionStatus") become the AdditionStatus member
                        // with value 2 and return its GetName result. A value with no defined
                        // member still converts without throwing.
                        res = operands[0] == null ? string.Empty : ((AdditionStatus)Enum.ToObject(typeof(AdditionStatus), operands[0])).GetName();
                    }
                    break;
                default:
                    res = string.Empty;
                    break;
            }

            return res;
        }

        public bool IsValidOperandCount(int count)
        {
            return count == 2;
        }

        /// <summary>
        /// Operand 0 is limited to byte, short and int, which are the boxed types Enum.ToObject
        /// receives. Every other position must be a string.
        /// </summary>
        public bool IsValidOperandType(int operandIndex, int operandCount, Type type)
        {
            if (operandIndex == 0)
                return new[] { typeof(byte), typeof(short), typeof(int) }.Contains(type);

            return type == typeof(string);
        }
    }
}
