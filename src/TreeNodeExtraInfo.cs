/*
 * Holds two strings, a key and a data type, behind plain get/set properties that store any value
 * unchanged, null included.
 */
using System;

namespace ValbeNor
{
	public class TreeNodeExtraInfo
	{
		private String key;

		private String dataType;

		public String Key
		{
			get
			{
				return key;
			}
			set
			{
				key = value;
			}
		}

		public String DataType
		{
			get
			{
				return dataType;
			}
			set
			{
				dataType = value;
			}
		}
	}
}
