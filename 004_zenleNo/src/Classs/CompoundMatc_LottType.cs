// Type: zenleNo.Classs.CompoundMatc_LottType
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace zenleNo.Classs
{
  /// <summary>
  /// Holds five number lists and a value list of NarrowItemValue items, each behind a plain get/set
  /// property, and exposes PropertyChanged for listeners.
  /// </summary>
  public class CompoundMatc_LottType : INotifyPropertyChanged
  {
    private List<NarrowItemValue> numberList1;
    private List<NarrowItemValue> numberList2;
    private List<NarrowItemValue> numberList3;
    private List<NarrowItemValue> numberList4;
    private List<NarrowItemValue> numberList5;
    private List<NarrowItemValue> valueList;

    /// <summary>
    /// Gives every property an empty list, so callers can add items right away without null checks;
    /// if a caller later assigns null, the getter returns that null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public CompoundMatc_LottType()
    {
      this.NumberList1 = new List<NarrowItemValue>();
      this.NumberList2 = new List<NarrowItemValue>();
      this.NumberList3 = new List<NarrowItemValue>();
      this.NumberList4 = new List<NarrowItemValue>();
      this.NumberList5 = new List<NarrowItemValue>();
      this.ValueList = new List<NarrowItemValue>();
    }

    public event PropertyChangedEventHandler PropertyChanged;

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnPropertyChanged(string o)
    {
      // The handler is copied into a local first, so a subscriber removing itself between the null
      // check and the call cannot cause a call on null.
      PropertyChangedEventHandler changedEventHandler = this.PropertyChanged;
      if (changedEventHandler == null)
        return;
      changedEventHandler((object) this, new PropertyChangedEventArgs(o));
    }

    /// <summary>
    /// The setters on these list properties only store the new reference, and the old list is
    /// dropped without raising any event.
    /// </summary>
    public List<NarrowItemValue> NumberList1
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.numberList1;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.numberList1 = value;
      }
    }

    public List<NarrowItemValue> NumberList2
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.numberList2;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.numberList2 = value;
      }
    }

    public List<NarrowItemValue> NumberList3
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.numberList3;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.numberList3 = value;
      }
    }

    public List<NarrowItemValue> NumberList4
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.numberList4;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.numberList4 = value;
      }
    }

    public List<NarrowItemValue> NumberList5
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.numberList5;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.numberList5 = value;
      }
    }

    /// <summary>
    /// The getter returns the stored list itself, so item changes made through it by a caller are
    /// visible to every other holder of this instance.
    /// </summary>
    public List<NarrowItemValue> ValueList
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.valueList;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.valueList = value;
      }
    }
  }
}
