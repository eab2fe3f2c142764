/*
 * Serialized per-district scores for seven issues: employment, environment, law and order, public
 * works, education, health and religion. All values are set in the inspector or by serialization
 * and exposed read-only.
 */
using System;
using UnityEngine;

namespace Game {
	[Serializable]
	public class DistrictIssuesData {
		[SerializeField] private int employment;
		[SerializeField] private int environment;
		[SerializeField] private int lawOrder;
		[SerializeField] private int publicWorks;
		[SerializeField] private int education;
		[SerializeField] private int health;
		[SerializeField] private int religion;

		public int Employment

		{
			get
			{
				return employment;
			}
		}

		public int Environment

		{
			get
			{
				return environment;
			}
		}

		public int LawOrder

		{
			get
			{
				return lawOrder;
			}
		}

		public int PublicWorks

		{
			get
			{
				return publicWorks;
			}
		}

		public int Education

		{
			get
			{
				return education;
			}
		}

		public int Health

		{
			get
			{
				return health;
			}
		}

		public int Religion

		{
			get
			{
				return religion;
			}
		}
	}
}
