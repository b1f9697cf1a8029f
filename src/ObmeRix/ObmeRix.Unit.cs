/*
 * Registers the TObmeRix component with the IDE and runs the unit's start-up code. Register hands
 * TObmeRix to RegisterComponents under the "Pelnotix Soft" palette page. The static constructor
 * first runs the class constructors of the Delphi RTL and VCL units this unit uses, in a fixed
 * order. Only then does it call the empty ObmeRix initialization routine.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.ActiveX;
using Borland.Vcl.Buttons;
using Borland.Vcl.Classes;
using Borland.Vcl.Consts;
using Borland.Vcl.Controls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.Registry;
using Borland.Vcl.RTLConsts;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Windows;
using Borland.Vcl.WinUtils;
using Borland.Vcl.FileCtrl;
using Borland.Vcl.Variants;

namespace ObmeRix
{
  public class Unit
  {
    public const sbyte ErrUINT = -1;

    public static void Register()
    {
      // The _TClass wraps TObmeRix's type handle, so whatever receives the palette list reads the
      // component class back through InstanceType.
      Borland.Vcl.Classes.Unit.RegisterComponents("Pelnotix Soft", new Borland.Delphi.System._TClass[] {
        new Borland.Delphi.System._TClass(typeof(TObmeRix).TypeHandle)});
    }
    static Unit()
    {
      // RunClassConstructor runs a type's static constructor at most once. The first touch of this
      // Unit therefore initializes these units in this order before ObmeRix() is called.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Delphi.System.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.SysUtils.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.Classes.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.Registry.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.Windows.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.Dialogs.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.Forms.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.FileCtrl.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.Variants.Unit).TypeHandle);
      ObmeRix();
    }
    public static void ObmeRix()
    {
    }
  }
}
