using System;
using System.Web;

namespace VEProxy
{
	/// <summary>
	/// A flight (variant) of the site: its OnInit writes "flight" and its number into the response.
	/// </summary>
	public class Flight
	{
		private int number;

		protected Flight(int number)
		{
			this.number = number;
		}

		public void OnInit(EventArgs e)
		{
			HttpContext.Current.Response.Write("flight" + number);
		}
	}

	public class Flight101 : Flight
	{
		public Flight101() : base(101)
		{
		}
	}

	public class Flight102 : Flight
	{
		public Flight102() : base(102)
		{
		}
	}
}
