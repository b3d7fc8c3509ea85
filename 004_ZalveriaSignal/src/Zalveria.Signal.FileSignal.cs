/*
 * Sets up class objects for TFileStorage and TSignalRead. Each nested __Class keeps one shared
 * Instance, records its outer type's handle, links to its base's class object via FClassParent and
 * builds the outer type in ObjectFactory. TFileStorage's factories return null, and TSignalRead's
 * overrides construct the object.
 */
using System;
using System.Runtime.InteropServices;
using CorRefl = System.Reflection;
using JalraVik;
using System.ComponentModel;
using Borland.Delphi;

namespace Zalveria.Signal {

  [TUnitName("Zalveria.Signal.FileSignal")]
  [System.ComponentModel.ToolboxItem(false)]
  public abstract partial class TFileStorage : TSignal {

    [CLSCompliant(false)]
    [ComVisible(false)]
    public new partial class __Class : TSignal.__Class {
      /// <summary>
      /// Declared new, so TFileStorage.__Class and TSignal.__Class each keep their own Instance
      /// field.
      /// </summary>
      internal static new volatile TFileStorage.__Class Instance;

      public __Class() {
        FInstanceTypeHandle = typeof(TFileStorage).TypeHandle;
        // Reading TSignal.__Class.Instance runs that class's static constructor first if it has
        // not run.
        FClassParent = TSignal.__Class.Instance;
      }

      static __Class() {
        Instance = new TFileStorage.__Class();
        // Instance is assigned first, then TFileStorage's type initializer is forced; the call
        // does nothing if that initializer already ran.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFileStorage).TypeHandle);
      }

      /// <summary>
      /// TFileStorage is abstract and cannot be constructed, so each overload returns null.
      /// </summary>
      public override object ObjectFactory(System.ComponentModel.Component AOwner) {
        object result = null; return result;
      }
      public virtual object ObjectFactory() {
        object result = null; return result;
      }
      public virtual object ObjectFactory(System.ComponentModel.IContainer Container) {
        object result = null; return result;
      }
    }
  }

  [TUnitName("Zalveria.Signal.FileSignal")]
  [System.ComponentModel.DesignerCategory("Component")]
  [System.Drawing.ToolboxBitmap(typeof(TSignalRead), "TSignalRead.bmp")]
  [Designer("Zalveria.Signal.SignalReadEditor,Zalveria.Signal.Editors.dll")]
  [System.ComponentModel.ToolboxItem(true)]
  public partial class TSignalRead : TFileStorage {

    [CLSCompliant(false)]
    [ComVisible(false)]
    public new partial class __Class : TFileStorage.__Class {
      internal static new volatile TSignalRead.__Class Instance;

      public __Class() {
        FInstanceTypeHandle = typeof(TSignalRead).TypeHandle;
        // The base constructor set TSignal as parent; this line replaces it, so the chain runs
        // TSignalRead, TFileStorage, TSignal.
        FClassParent = TFileStorage.__Class.Instance;
      }

      static __Class() {
        Instance = new TSignalRead.__Class();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalRead).TypeHandle);
      }

      public override object ObjectFactory(System.ComponentModel.Component AOwner) {
        object result = new TSignalRead(AOwner); return result;
      }
      public override object ObjectFactory() {
        object result = new TSignalRead(); return result;
      }
      public override object ObjectFactory(System.ComponentModel.IContainer Container) {
        object result = new TSignalRead(Container); return result;
      }
    }
  }
}
