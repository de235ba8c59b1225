/*
 * Declares contracts only, with no implementation: a hook called before an object is freed, a
 * member lookup by class and name, and three delegate shapes.
 */
using System;

namespace Borland.Delphi
{
public interface IFreeNotify
{
	void BeforeFree();
}

public interface IProxySystemSupport
{
	bool GetMethodAddress([TAliasType(typeof(ClassReference))] ClassReference AClass, [System.Runtime.InteropServices.In] string AName, out System.Reflection.MemberInfo ACode);
}

public delegate void TVCLFreeNotify(object AInstance);

public delegate string TVCLGetClassName(System.Type AType, string ASuggestedName);

public delegate void _FinalizeHandler();
}
