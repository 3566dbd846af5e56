/*
 * Describes one document property (its set, name, value, target type and optional formula) in a
 * form XmlSerializer can store, and reads, creates, writes or removes the matching property in an
 * Inventor PropertySets collection. Every lookup goes through GetProperty. Formulas are stored in
 * ExpressionString with square brackets and no leading equals sign. Expression shows them with
 * angle brackets, and writes to Inventor put the equals sign back. Values are converted to SysType
 * by GetValue before they are created or written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Inventor;

namespace Dornelor
{
	public class InvProperty
	{
		/// <summary>
		/// Both the constructor and the XML default use the user-defined set, the only set in which
		/// Create and Delete add or remove properties.
		/// </summary>
		[DefaultValue("User Defined Properties")]
		public string PropertySet;

		[DefaultValue(null), XmlArray, XmlArrayItem(ElementName = "Value")]
		public List<string> VauleList;

		private string m_displayName;

		private System.Type m_sysType;

		private string m_expression;

		private string m_expressionString;

		/// <summary>
		/// Two properties are equal when their Name strings match exactly and case-sensitively,
		/// whatever their set or value.
		/// </summary>
		public class Comparer : IEqualityComparer<InvProperty>
		{
			public bool Equals(InvProperty x, InvProperty y)
			{
				return x.Name == y.Name;
			}

			public int GetHashCode(InvProperty obj)
			{
				if (obj == null)
				{
					return 0;
				}
				return obj.Name.GetHashCode();
			}
		}

		public string Name
		{
			get;
			set;
		}

		/// <summary>
		/// Falls back to Name while no display name has been set or it was set to empty.
		/// </summary>
		public string DisplayName
		{
			get
			{
				if (!string.IsNullOrEmpty(this.m_displayName))
				{
					return this.m_displayName;
				}
				return this.Name;
			}
			set
			{
				this.m_displayName = value;
			}
		}

		/// <summary>
		/// Returns ExpressionString with square brackets turned into angle brackets, so
		/// "[Length]*2" reads as "&lt;Length&gt;*2". When ExpressionString is empty, it returns the
		/// raw value last set here.
		/// </summary>
		[XmlIgnore]
		public string Expression
		{
			get
			{
				if (string.IsNullOrEmpty(this.ExpressionString))
				{
					return this.m_expression;
				}
				return this.ExpressionString.Replace('[', '<').Replace(']', '>');
			}
			set
			{
				this.m_expression = value;
				// An empty value leaves ExpressionString as it was, so the getter still returns
				// the earlier bracket form.
				if (string.IsNullOrEmpty(value))
				{
					return;
				}
				this.ExpressionString = value.Replace('<', '[').Replace('>', ']');
			}
		}

		[DefaultValue("")]
		public string ExpressionString
		{
			get
			{
				return this.m_expressionString;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					this.m_expressionString = value;
					return;
				}
				// A single leading equals sign is dropped, so "=[A]+1" is stored as "[A]+1".
				if (value.StartsWith("="))
				{
					this.m_expressionString = value.Remove(0, 1);
					return;
				}
				this.m_expressionString = value;
			}
		}

		/// <summary>
		/// These attributes let the serializer write and read the object as a string, int, double,
		/// bool or DateTime element.
		/// </summary>
		[XmlElement(typeof(string))]
		[XmlElement(typeof(int))]
		[XmlElement(typeof(double))]
		[XmlElement(typeof(bool))]
		[XmlElement(typeof(DateTime))]
		[DefaultValue("")]
		public object Value
		{
			get;
			set;
		}

		[XmlIgnore]
		public string StringValue
		{
			get
			{
				// A null Value gives an empty string, which NullOrEmty relies on.
				return Convert.ToString(this.Value);
			}
		}

		[DefaultValue("")]
		public string DbName
		{
			get;
			set;
		}

		[DefaultValue(false)]
		public bool ReadOnly
		{
			get;
			set;
		}

		[XmlIgnore]
		public bool NullOrEmty
		{
			get
			{
				return string.IsNullOrEmpty(this.StringValue);
			}
		}

		[XmlIgnore]
		public bool Vytvorit
		{
			get
			{
				// True only for the user-defined set; Create does nothing when it is false.
				return this.PropertySet == "User Defined Properties";
			}
		}

		/// <summary>
		/// Stores SysType as its full name and restores it with Type.GetType, so a name that cannot
		/// be resolved leaves SysType null; unlike the SysType setter, this does not convert Value.
		/// </summary>
		[DefaultValue("System.String")]
		public string SysTypeName
		{
			get
			{
				if (this.m_sysType != null)
				{
					return this.m_sysType.FullName;
				}
				return string.Empty;
			}
			set
			{
				this.m_sysType = (string.IsNullOrEmpty(value) ? null : System.Type.GetType(value));
			}
		}

		[XmlIgnore]
		public System.Type SysType
		{
			get
			{
				return this.m_sysType;
			}
			// Setting the type converts the current Value at once, e.g. "12" with typeof(int)
			// becomes 12.
			set
			{
				this.m_sysType = value;
				this.Value = this.GetValue();
			}
		}

		[DefaultValue(false)]
		public bool NonPublic
		{
			get;
			set;
		}

		[DefaultValue(0)]
		public int MaxLength
		{
			get;
			set;
		}

		/// <summary>
		/// These starting values equal the DefaultValue attributes, so unchanged members are left
		/// out of the XML.
		/// </summary>
		public InvProperty()
		{
			this.NonPublic = false;
			this.m_sysType = typeof(string);
			this.Value = string.Empty;
			this.PropertySet = "User Defined Properties";
		}

		/// <summary>
		/// A string Value is first parsed to SysType by StringToType using the current culture,
		/// then passed through Convert for String, Double, Int32 or DateTime; other types keep the
		/// parsed result. Blank text becomes null, which Convert turns into "", 0, 0.0 or
		/// DateTime.MinValue.
		/// </summary>
		private object GetValue()
		{
			object obj = this.Value;
			if (this.Value != null && obj.GetType().Name == "String")
			{
				obj = this.StringToType(Convert.ToString(obj));
			}
			string name = this.SysType.Name;
			if (name != null)
			{
				if (name != "String")
				{
					if (name != "Double")
					{
						if (name != "Int32")
						{
							if (name == "DateTime")
							{
								obj = Convert.ToDateTime(obj);
							}
						}
						else
						{
							obj = Convert.ToInt32(obj);
						}
					}
					else
					{
						obj = Convert.ToDouble(obj);
					}
				}
				else
				{
					obj = Convert.ToString(obj);
				}
			}
			return obj;
		}

		private object StringToType(string value)
		{
			object result;
			// Empty or whitespace-only text gives null; text that cannot be parsed makes
			// ChangeType throw to the caller.
			if (!string.IsNullOrEmpty(value) && !string.IsNullOrWhiteSpace(value))
			{
				result = System.Convert.ChangeType(value, this.SysType, System.Globalization.CultureInfo.CurrentCulture);
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Names starting with an underscore go through the set's indexer, and any failure there
		/// gives null; other names go to the first property whose Name matches ignoring case under
		/// the current culture, or null if none does.
		/// </summary>
		public static Property GetProperty(PropertySet iPropSet, string propertyName)
		{
			Property result;
			if (propertyName.StartsWith("_"))
			{
				try
				{
					result = iPropSet[propertyName];
				}
				catch (Exception)
				{
					result = null;
				}
			}
			else
			{
				result = iPropSet.Cast<Property>().FirstOrDefault((Property p) => string.Compare(p.Name, propertyName, System.StringComparison.CurrentCultureIgnoreCase) == 0);
			}
			return result;
		}

		/// <summary>
		/// Null means either a missing property or a null value; callers cannot tell which.
		/// </summary>
		public static object GetPropertyValue(PropertySets pSets, InvProperty invProperty)
		{
			Property property = GetProperty(pSets[invProperty.PropertySet], invProperty.Name);
			object result;
			if (property == null)
			{
				result = null;
			}
			else
			{
				result = property.Value;
			}
			return result;
		}

		public object GetPropertyValue(PropertySets pSets)
		{
			Property property = GetProperty(pSets[this.PropertySet], this.Name);
			object result;
			if (property == null)
			{
				result = null;
			}
			else
			{
				result = property.Value;
			}
			return result;
		}

		/// <summary>
		/// Returns the expression, equals sign included, only when it starts with one; a plain
		/// value or a missing property gives null.
		/// </summary>
		public string GetPropertyExpression(PropertySets pSets)
		{
			Property property = GetProperty(pSets[this.PropertySet], this.Name);
			string result;
			if (string.IsNullOrEmpty((property != null) ? property.Expression : null))
			{
				result = null;
			}
			else if (property.Expression.StartsWith("="))
			{
				result = property.Expression;
			}
			else
			{
				result = null;
			}
			return result;
		}

		public static string GetPropertyExpression(PropertySet invPropertySet, string propertyName)
		{
			Property property = GetProperty(invPropertySet, propertyName);
			string result;
			if (string.IsNullOrEmpty((property != null) ? property.Expression : null))
			{
				result = null;
			}
			else if (property.Expression.StartsWith("="))
			{
				result = property.Expression;
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// A missing property gives an empty string, not null.
		/// </summary>
		public string GetPropertyValueString(PropertySets pSets)
		{
			Property property = GetProperty(pSets[this.PropertySet], this.Name);
			return (property != null) ? Convert.ToString(property.Value) : string.Empty;
		}

		public static string GetPropertyValueString(PropertySet invPropertySet, string propertyName)
		{
			return Convert.ToString(GetPropertyValue(invPropertySet, propertyName));
		}

		public static object GetPropertyValue(PropertySet invPropertySet, string propertyName)
		{
			Property property = GetProperty(invPropertySet, propertyName);
			object result;
			if (property == null)
			{
				result = null;
			}
			else
			{
				result = property.Value;
			}
			return result;
		}

		/// <summary>
		/// Adds the property only in the user-defined set and only when it does not exist yet. A
		/// formula is added as "=" plus Expression; otherwise Value is converted to SysType first.
		/// Any exception from the add is caught and ignored.
		/// </summary>
		public void Create(PropertySets pSets)
		{
			if (!this.Vytvorit)
			{
				return;
			}
			Property property = GetProperty(pSets[this.PropertySet], this.Name);
			if (property != null)
			{
				return;
			}
			try
			{
				if (string.IsNullOrEmpty(this.Expression))
				{
					this.Value = ((this.SysType == null) ? this.Value : this.GetValue());
					pSets[this.PropertySet].Add(this.Value, this.Name, System.Type.Missing);
				}
				else
				{
					pSets[this.PropertySet].Add("=" + this.Expression, this.Name, System.Type.Missing);
				}
			}
			catch (Exception)
			{
			}
		}

		[Obsolete]
		public static void SetPropertyValue(PropertySets pSets, InvProperty invProperty)
		{
			SetPropertyValue(pSets, invProperty, invProperty.Value);
		}

		/// <summary>
		/// Overwrites the given object's Value before writing, so the caller's object changes too.
		/// </summary>
		[Obsolete]
		public static void SetPropertyValue(PropertySets pSets, InvProperty invProperty, object value)
		{
			invProperty.Value = value;
			invProperty.SetPropertyValue(pSets);
		}

		/// <summary>
		/// Writes only to an existing property and never a null or DBNull value, and skips values
		/// that object.Equals finds equal; writing int 5 over a stored 5.0 still writes, since an
		/// int never equals a double.
		/// </summary>
		public static void SetPropertyValue(PropertySet pSet, string propertyName, object value)
		{
			Property property = GetProperty(pSet, propertyName);
			if (property == null || value == null)
			{
				return;
			}
			if (DBNull.Value == value)
			{
				return;
			}
			if (!object.Equals(property.Value, value))
			{
				property.Value = value;
			}
		}

		public void SetPropertyValue(PropertySets pSets)
		{
			Property property = GetProperty(pSets[this.PropertySet], this.Name);
			if (property == null || this.Value == null)
			{
				return;
			}
			// A formula takes precedence over Value and is written with a leading equals sign.
			if (!string.IsNullOrEmpty(this.Expression))
			{
				if (this.Expression != property.Expression)
				{
					property.Value = "=" + this.Expression;
				}
				return;
			}
			// DBNull becomes an empty string before ChangeType, which throws when the value cannot
			// become SysType, e.g. "" to Int32.
			object obj = System.Convert.IsDBNull(this.Value) ? string.Empty : this.Value;
			obj = ((this.SysType == null) ? obj : System.Convert.ChangeType(obj, this.SysType));
			if (!object.Equals(property.Value, obj))
			{
				property.Value = obj;
			}
		}

		/// <summary>
		/// Shallow copy: the clone shares the same VauleList instance and the same Value object.
		/// </summary>
		public InvProperty Copy()
		{
			return (InvProperty)this.MemberwiseClone();
		}

		/// <summary>
		/// Reads the display name from Inventor, not from the local DisplayName.
		/// </summary>
		public string GetPropertyDisplayName(PropertySets pSets)
		{
			Property property = GetProperty(pSets[this.PropertySet], this.Name);
			string result;
			if (property != null)
			{
				result = property.DisplayName;
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Outside the user-defined set the property is blanked rather than removed, by writing the
		/// empty value of SysType, e.g. 0 for Int32. The same blanking runs when Inventor rejects
		/// the delete.
		/// </summary>
		public void Delete(PropertySets pSets)
		{
			if (this.PropertySet != "User Defined Properties")
			{
				this.Value = string.Empty;
				if (this.SysType != null) this.Value = this.GetValue();
				this.SetPropertyValue(pSets);
				return;
			}
			Property property = GetProperty(pSets[this.PropertySet], this.Name);
			if (property == null)
			{
				return;
			}
			try
			{
				property.Delete();
			}
			catch (Exception)
			{
				this.Value = string.Empty;
				if (this.SysType != null) this.Value = this.GetValue();
				this.SetPropertyValue(pSets);
			}
		}

		/// <summary>
		/// Outside the user-defined set this only updates an existing property. Inside it, an
		/// existing property is updated; otherwise the value is added as text, e.g. 42 as "42", and
		/// any failure is ignored.
		/// </summary>
		internal static void Create(PropertySets propertySets, string propertySet, string name, object o)
		{
			if (propertySet != "User Defined Properties")
			{
				SetPropertyValue(propertySets[propertySet], name, o);
			}
			else
			{
				Property property = GetProperty(propertySets[propertySet], name);
				if (property != null)
				{
					SetPropertyValue(propertySets[propertySet], name, o);
				}
				else
				{
					try
					{
						propertySets[propertySet].Add(Convert.ToString(o), name, System.Type.Missing);
					}
					catch (Exception)
					{
					}
				}
			}
		}
	}
}
