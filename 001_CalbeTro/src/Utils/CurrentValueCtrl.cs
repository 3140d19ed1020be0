/*
 * TextView that shows a channel name, a value and a unit as one line, rebuilding its Text whenever
 * any of the three is set.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

using Float = System.Single;

namespace CalbeTro.Utils
{
	/// <summary>
	/// Exposes the class to Java under this name so that layouts can reference it.
	/// </summary>
	[Register("CalbeTro.Utils.CurrentValueCtrl")]
	public class CurrentValueCtrl : TextView
	{
		private string channelName = "";
		private string unidade = "";
		private string valor = "";

		public string ChannelName
		{
			get => channelName;
			set
			{
				channelName = value;
				// All three setters share this format: name "CH1", value "23.5" and unit "V" give
				// "CH1 23.5V". With only the name set, the text is "CH1 " with a trailing space.
				Text = string.Format("{0} {1}{2}", channelName, valor, unidade);
			}
		}

		public string Unidade
		{
			get => unidade;
			set
			{
				unidade = value;
				Text = string.Format("{0} {1}{2}", channelName, valor, unidade);
			}
		}

		public string Valor
		{
			get => valor;
			set
			{
				valor = value;
				Text = string.Format("{0} {1}{2}", channelName, valor, unidade);
			}
		}

		public CurrentValueCtrl(Context context) : base(context)
		{
		}

		public CurrentValueCtrl(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public CurrentValueCtrl(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
		}

		public CurrentValueCtrl(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
		{
		}

		protected CurrentValueCtrl(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}
}
