// Stand-in for VCL.NET's Classes unit (Borland.Vcl.Classes): string lists, ownership and free
// notification of components, and the IDE's component registration.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using Borland.Delphi.System;

namespace Borland.Vcl.Classes
{
  public delegate void TNotifyEvent(object Sender);
  public delegate void TRegisterComponentsProc(string Page, _TClass[] ComponentClasses);
  public enum TOperation { opInsert, opRemove }
  public enum TAlignment { taLeftJustify, taRightJustify, taCenter }
  public enum THelpContext { }

  /// <summary>A list of strings, each with an object beside it.</summary>
  public class TStrings
  {
    protected readonly List<KeyValuePair<string, object>> FItems = new List<KeyValuePair<string, object>>();
    public int Count { get { return FItems.Count; } }
    public string this[int Index] { get { return FItems[Index].Key; } }
    public string get_Strings(int Index) { return this[Index]; }
    public object get_Objects(int Index) { return FItems[Index].Value; }
    public void set_Objects(int Index, object Value) { FItems[Index] = new KeyValuePair<string, object>(FItems[Index].Key, Value); }
    public int Add(string S) { return AddObject(S, null); }
    public virtual int AddObject(string S, object AObject)
    {
      FItems.Add(new KeyValuePair<string, object>(S, AObject));
      return FItems.Count - 1;
    }
    public void Clear() { FItems.Clear(); }
    /// <summary>
    /// An empty body here; VCL counts nested BeginUpdate and EndUpdate calls and defers change
    /// updates until the last EndUpdate.
    /// </summary>
    public void BeginUpdate() { }
    public void EndUpdate() { }
    public void Assign(TStrings Source)
    {
      FItems.Clear();
      FItems.AddRange(Source.FItems);
    }
  }

  public class TStringList : TStrings
  {
    private bool FSorted;
    public bool Sorted
    {
      get { return FSorted; }
      set { FSorted = value; if (value) FItems.Sort((a, b) => Compare(a.Key, b.Key)); }
    }
    private static int Compare(string A, string B) { return string.Compare(A, B, true, CultureInfo.InvariantCulture); }
    public override int AddObject(string S, object AObject)
    {
      // A sorted add keeps duplicates here, where VCL's default Duplicates value, dupIgnore, drops
      // them.
      if (!FSorted) return base.AddObject(S, AObject);
      int i = 0;
      while (i < FItems.Count && Compare(FItems[i].Key, S) <= 0) i++;
      FItems.Insert(i, new KeyValuePair<string, object>(S, AObject));
      return i;
    }
  }

  /// <summary>TComponent's helper: the owner of each component, what it owns and who asked to be told when it goes.</summary>
  public static class TComponentHelper
  {
    private class Links
    {
      public Component Owner;
      public readonly List<Component> Owned = new List<Component>();
      public readonly List<Component> FreeNotifies = new List<Component>();
    }
    private static readonly ConditionalWeakTable<Component, Links> Table = new ConditionalWeakTable<Component, Links>();
    private static Links Of(Component C) { return Table.GetOrCreateValue(C); }

    public static void Create(Component Self, Component AOwner)
    {
      if (AOwner == null) return;
      Of(Self).Owner = AOwner;
      Of(AOwner).Owned.Add(Self);
    }
    public static Component GetOwner(Component Self) { return Of(Self).Owner; }
    public static List<Component> Components(Component Self) { return Of(Self).Owned; }
    /// <summary>
    /// One-way here: only AComponent is told when Self goes, while VCL's FreeNotification links the
    /// two both ways.
    /// </summary>
    public static void FreeNotification(Component Self, Component AComponent)
    {
      if (AComponent != null && !Of(Self).FreeNotifies.Contains(AComponent)) Of(Self).FreeNotifies.Add(AComponent);
    }

    /// <summary>What freeing does: tells the owner and those that asked, frees what it owns, leaves its owner.</summary>
    public static void Destroying(Component Self)
    {
      Links l = Of(Self);
      List<Component> told = new List<Component>(l.FreeNotifies);
      if (l.Owner != null && !told.Contains(l.Owner)) told.Add(l.Owner);
      foreach (Component c in told) Notify(c, Self, TOperation.opRemove);
      foreach (Component c in l.Owned.ToArray()) c.Dispose();
      if (l.Owner != null) Of(l.Owner).Owned.Remove(Self);
      l.Owner = null;
      l.FreeNotifies.Clear();
    }
    /// <summary>
    /// Only TControl targets are told here; in VCL every TComponent gets Notification.
    /// </summary>
    private static void Notify(Component Target, Component AComponent, TOperation Operation)
    {
      Borland.Vcl.Controls.TControl c = Target as Borland.Vcl.Controls.TControl;
      if (c != null) c.Notification(AComponent, Operation);
    }
  }

  public class Unit
  {
    /// <summary>Set by the IDE to put components on its palette.</summary>
    public static TRegisterComponentsProc RegisterComponentsProc;

    public static void RegisterComponents(string Page, _TClass[] ComponentClasses)
    {
      // VCL raises EComponentError here; this stub throws EInvalidOperation.
      if (RegisterComponentsProc == null)
        throw new Borland.Vcl.Controls.EInvalidOperation(Borland.Vcl.Consts.Unit.SRegisterError);
      RegisterComponentsProc(Page, ComponentClasses);
    }
  }
}
