/*
 * Gives TFileListBox a metaclass that builds file list boxes for an owner and chains to the list
 * box base metaclass.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Messages;
using Borland.Vcl.Types;
using Borland.Vcl.Classes;
using Borland.Vcl.Forms;
using Borland.Vcl.StdCtrls;
using TComponent = System.ComponentModel.Component;

namespace Borland.Vcl.FileCtrl
{
	public partial class TFileListBox : TCustomListBox
	{
		#pragma warning disable 169 // Suppress "never used" warning
		[ComVisible(false), CLSCompliant(false)]
		public class MetaTFileListBox : TCustomListBox.MetaTCustomListBox
		{
			/// <summary>
			/// Overrides the base Create, so a call through this metaclass yields a TFileListBox
			/// rather than a base list box.
			/// </summary>
			public override object Create(TComponent AOwner)
			{
				return new TFileListBox(AOwner);
			}
			public MetaTFileListBox()
			{
				FInstanceTypeHandle = typeof(TFileListBox).TypeHandle;
				FClassParent = TCustomListBox.MetaTCustomListBox.Instance;
			}
		}
		#pragma warning restore 169
	}
}
