// Type: zenleNo.Classs.CompoundMatc_NumbType
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;    

namespace zenleNo.Classs
{
  /// <summary>
  /// Keeps five number strings and a value list, and the string properties notify listeners through
  /// PropertyChanged whenever they are assigned.
  /// </summary>
  public class CompoundMatc_NumbType : INotifyPropertyChanged
  {
    private string number1;
    private string number2;
    private string number3;
    private string number4;
    private string number5;
    private List<NarrowItemValue> valueList;

    /// <summary>
    /// Only the value list is created here, so the five number strings stay null until a caller
    /// sets them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public CompoundMatc_NumbType()
    {
      this.ValueList = new List<NarrowItemValue>();
    }

    public event PropertyChangedEventHandler PropertyChanged;

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnPropertyChanged(string o)
    {
      // Copying the handler into a local keeps the null check and the call on the same delegate,
      // even if subscribers change in between.
      PropertyChangedEventHandler changedEventHandler = this.PropertyChanged;
      if (changedEventHandler == null)
        return;
      changedEventHandler((object) this, new PropertyChangedEventArgs(o));
    }

    public string Number1
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.number1;
      }
      // The field is written before the event fires, so handlers that read Number1 see the new
      // value. The event fires on every assignment, even when the value is unchanged, and the
      // property name it carries comes from the rBhWsGbOFs call.
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.number1 = value;
        this.OnPropertyChanged(dI3sKGploFcpaTceyp.SHPryED65oSdsh7Tbv.rBhWsGbOFs(1648));
      }
    }

    public string Number2
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.number2;
      }
      // Number2 through Number5 follow the same order, each passing its own argument to that call.
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.number2 = value;
        this.OnPropertyChanged(dI3sKGploFcpaTceyp.SHPryED65oSdsh7Tbv.rBhWsGbOFs(1666));
      }
    }

    public string Number3
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.number3;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.number3 = value;
        this.OnPropertyChanged(dI3sKGploFcpaTceyp.SHPryED65oSdsh7Tbv.rBhWsGbOFs(1684));
      }
    }

    public string Number4
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.number4;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.number4 = value;
        this.OnPropertyChanged(dI3sKGploFcpaTceyp.SHPryED65oSdsh7Tbv.rBhWsGbOFs(1702));
      }
    }

    public string Number5
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.number5;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.number5 = value;
        this.OnPropertyChanged(dI3sKGploFcpaTceyp.SHPryED65oSdsh7Tbv.rBhWsGbOFs(1720));
      }
    }

    public List<NarrowItemValue> ValueList
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.valueList;
      }
      // Unlike the number strings, replacing the list raises no event.
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.valueList = value;
      }
    }
  }
}
