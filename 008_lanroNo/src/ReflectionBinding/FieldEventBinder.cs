/*
 * Fills static delegate fields through reflection. The static constructor caches an assembly's
 * manifest module. BindEventFields then resolves a type by metadata token, walks its public fields
 * and resolves a method token from each field's own token. It stores a delegate to that method in
 * the field. The static wrappers each do one cast and one reflection call on object-typed
 * arguments.
 */
using System;
using System.Windows;
using System.Windows.Controls;


using lanleTor;
using zenleNo;
using zalvaVia;


using System.Reflection;

using System.Windows.Interop;


namespace ReflectionBinding
{
    partial class FieldEventBinder

    {
		/// <summary>
		/// Set by the static constructor, which the runtime runs before BindEventFields can read
		/// this field.
		/// </summary>
		internal static object ManifestModule;
		internal delegate void ObjectAction(object o);
		/// <summary>
		/// The resolved type is both the source of the fields and the delegate type, so each field
		/// gets a delegate of that type. Each method token is the field's token plus 100663296.
		/// SetValue gets a null target, so the fields must be static.
		/// </summary>
		internal static void BindEventFields(int typemdt) { System.Type boundType = ResolveType2(ManifestModule, 33554432 + typemdt); System.Reflection.FieldInfo[] fields = boundType.GetFields(); for (int index = 0; index < fields.Length; index++) { System.Reflection.FieldInfo field = fields[index]; System.Reflection.MethodInfo method = (System.Reflection.MethodInfo)ResolveMethod2(ManifestModule, GetMetadataToken(field) + 100663296); SetFieldValue(field, null, (System.MulticastDelegate)CreateDelegate(boundType, method)); } }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public FieldEventBinder()
			: base()
		{
			InitializeBootstrap();
			fWgTcorpVpQRKmNDTrw(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static FieldEventBinder()
		{
			InitializeBootstrap();
			
			ManifestModule = GetManifestModule(GetTypeFromHandle(GetTypeHandle(33554485)).Assembly);
		}
		internal static System.Type ResolveType2(object module, int token) { return ((System.Reflection.Module)module).ResolveType(token); }
		internal static int GetMetadataToken(object member) { return ((System.Reflection.MemberInfo)member).MetadataToken; }
		internal static object ResolveMethod2(object module, int token) { return ((System.Reflection.Module)module).ResolveMethod(token); }
		internal static object CreateDelegate(System.Type delegateType, object method) { return System.Delegate.CreateDelegate(delegateType, (System.Reflection.MethodInfo)method); }
		internal static void SetFieldValue(object field, object target, object value) { ((System.Reflection.FieldInfo)field).SetValue(target, value); }
		internal static void InitializeBootstrap() { Bootstrap.Startup.DoNothing(); }
		internal static System.RuntimeTypeHandle GetTypeHandle(int token) { return aaWbortLZum8Pxa1Ny.MetadataResolver.winvoB0My13ox(token); }
		internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle) { return System.Type.GetTypeFromHandle(handle); }
		internal static object GetManifestModule(object assembly) { return ((System.Reflection.Assembly)assembly).ManifestModule; }
	}
}
