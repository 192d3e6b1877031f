using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
namespace ca
{
	/// <summary> A mapping of strings (to represent the index by some key) to colors. 
	/// 
	/// This class is a serializable Dictionary.
	/// 
	/// </summary>
	
	[Serializable]
	public class ColourMap:Dictionary<string, Color>
	{
		/// <summary> Constructs a new attribute map with the same mappings as the
		/// specified attribute map.
		/// 
		/// </summary>
		/// <param name="m">attribute key to color map to copy in
		/// </param>
		public ColourMap(ColourMap m) : base(m) { }

		/// <summary> Construct an empty color map.
		/// </summary>
		/// <seealso cref="ColourMap()">
		/// </seealso>
		public ColourMap():base() { }

		/// <summary> Construct a color map from serialized data.
		/// </summary>
		protected ColourMap(SerializationInfo info, StreamingContext context) : base(info, context) { }
		
		/// <summary> Registers an attribute to a given color or replaces the color associated
		/// with the existing attribute.  The color mapped is passed back if the
		/// attribute already exists in the attribute map to be able to create a
		/// management system around the map.
		/// 
		/// </summary>
		/// <param name="key">the attribute name
		/// </param>
		/// <param name="colorValue">the color the attribute is mapped to
		/// </param>
		/// <returns> returns the old color the attribute was mapped to 
		/// </returns>
		public Color put(System.String key, System.Drawing.Color colorValue)
		{
            Color prevColor = colorValue;
			if (this.ContainsKey(key))
			{
				
				prevColor = this[key];
                this.Remove(key);
                this.Add(key, colorValue);
            }
			else
			{
                this.Add(key, colorValue);
            }
			return prevColor;
		}
		
		/// <summary> Registers the attributes to the colors of another attribute to color
		/// map.
		/// 
		/// </summary>
		/// <param name="m">attribute to color map
		/// </param>
		public void  putAll(Dictionary<System.String, Color> m)
		{

            foreach (string key in m.Keys)
            {
                Color color = m[key];
                put(key, color);
            }
		}
		
		/// <summary> Returns the color a given attribute is mapped to.
		/// 
		/// 
		/// </summary>
		/// <param name="key">the attribute name
		/// </param>
		/// <returns> the color the attribute is mapped to
		/// </returns>
		public virtual Color getColour(System.String key)
		{
			return this[key];
		}
		
		/// <summary>Removes the attribute from the map.
		/// </summary>
		/// <param name="key">the attribute name</param>
		/// <returns>returns the old color the attribute was mapped to</returns>
		public virtual Color removeColour(System.String key)
		{
			object value_Renamed = this[key];
			Remove(key);
			return (Color)value_Renamed;
		}
	}
}
