/*
 * Describes one cooperative: its id, name, manager and phone number, all as strings. It derives
 * from Java.Lang.Object so ListView can return it and it can be cast back.
 */
using System;
using Android.App; 
using Android.Content; 
using Android.Views;
using Android.Widget;
using Android.OS;
using Java.Lang;
using Android.Graphics.Drawables;
using Android.Graphics;
using Java.Util;
namespace BELDALIX
{
	public class cooperative:Java.Lang.Object
	{
		public cooperative ()
		{
		}
		public string id_coop { get; set; } 
		public string nom_coop { get; set; } 
		public string responsable { get; set; } 
		public string tel { get; set; } 
	}
}
