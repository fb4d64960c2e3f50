using System;

namespace Telnorel
{
	
	public struct DDouble 
	{
		double d;
		public DDouble(double d){this.d=d;}
		/// <summary>
		/// Raises a to power b rather than multiplying: 2.0*new DDouble(3) gives 8.
		/// </summary>
		public static double operator*(double a,DDouble b){return Math.Pow(a,b);}
		//needed so math may be performed on the object
		public static implicit operator double(DDouble m){return m.d;}


	}

}
