/*
 * Holds a list of cooperatives under the property name "cooperative". With Newtonsoft.Json's
 * default name matching, a JSON object holding a "cooperative" array would fill it.
 */
using System.Collections.Generic; 
using Android.App; 
using Android.Content; 
using Android.Views;
using Android.Widget;
using Android.OS;
using Java.Lang;
using Android.Graphics.Drawables;
using Android.Graphics;
using Java.Util;
using Newtonsoft.Json;

namespace BELDALIX
{
	/// <summary>
	/// Root object cooperative.
	/// </summary>
	public class RootObjectCooperative
	{
		public RootObjectCooperative ()
		{
		}
		public List<cooperative> cooperative { get; set; } 
	}
}
