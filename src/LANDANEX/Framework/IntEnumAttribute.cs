using System;

namespace LANDANEX.Framework.Utility.Enums
{
    /// <summary>Marks an enum whose fields carry their stored number in IntEnumID.</summary>
    [AttributeUsage(AttributeTargets.Enum)]
    public class IntEnumAttribute : Attribute
    {
    }

    /// <summary>The number an enum field is stored as.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class IntEnumIDAttribute : Attribute
    {
        public IntEnumIDAttribute(int id)
        {
            ID = id;
        }

        public int ID { get; private set; }
    }
}
