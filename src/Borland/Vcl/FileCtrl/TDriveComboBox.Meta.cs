/*
 * Supplies TDriveComboBox with a metaclass whose Create builds a combo box for a given owner and
 * whose constructor links it to its base metaclass.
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
	public partial class TDriveComboBox : TCustomComboBox
	{
		#pragma warning disable 169 // Suppress "never used" warning
		[ComVisible(false), CLSCompliant(false)]
		public class MetaTDriveComboBox : TCustomComboBox.MetaTCustomComboBox
		{
			public override object Create(TComponent AOwner)
			{
				return new TDriveComboBox(AOwner);
			}
			public MetaTDriveComboBox()
			{
				// The type handle names the class this metaclass produces, and the parent is the
				// base metaclass's shared Instance.
				FInstanceTypeHandle = typeof(TDriveComboBox).TypeHandle;
				FClassParent = TCustomComboBox.MetaTCustomComboBox.Instance;
			}
		}
		#pragma warning restore 169
	}
}
