using System;
using System.Reflection;

using UnityEngine;

namespace Persistence
{
	public class PersistenceDataCenter
	{
		/// <summary>
		/// Logs the value of every public string property of data, nulls included. data must not be
		/// null.
		/// </summary>
		public void Execute(object data)
		{
			Type type = data.GetType();
			for (int i = 0; i < type.GetProperties().Length; i++)
			{
				PropertyInfo property = type.GetProperties()[i];
				if (property.PropertyType == typeof(string))
				{
					Debug.Log(property.GetValue(data, null));
				}
			}
		}
	}
}
