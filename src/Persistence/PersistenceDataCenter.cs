using System;
using System.Reflection;

using UnityEngine;

namespace Persistence
{
	public class PersistenceDataCenter
	{
		/// <summary>
		/// Logs the value of every public string property of obj, nulls included. obj must not be
		/// null.
		/// </summary>
		public void Execute(object obj)
		{
			Type type = obj.GetType();
			for (int i = 0; i < type.GetProperties().Length; i++)
			{
				PropertyInfo property = type.GetProperties()[i];
				if (property.PropertyType == typeof(string))
				{
					object value = property.GetValue(obj, null);
					Debug.Log(value);
				}
			}
		}
	}
}
