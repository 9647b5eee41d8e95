/*
 * An attribute carrying one integer, set in the constructor and exposed read-only as LengthField.
 */
using System;

namespace valdatra
{
    internal sealed class LengthFieldAttribute : Attribute
    {
        private int LengthField_field;

        public LengthFieldAttribute(int field)
        {
            LengthField_field = field;
        }

        public int LengthField { get { return LengthField_field; } }
    }
}
