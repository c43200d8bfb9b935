/*
 * Runs a DynamicMethod through DynamicInvoke, using one delegate built at construction when
 * requested, otherwise a new delegate bound to each call's target.
 */
using System;
using System.Reflection.Emit;
using System.Security;
namespace CyviNix.SyveVio
{

internal sealed class DynamicInvoker
{
	private DynamicMethod method;
	private Type delegateType;
	private Delegate cachedDelegate;
	public DynamicInvoker(DynamicMethod method, Type delegateType, bool createDelegate)
	{
		this.method = method;
		this.delegateType = delegateType;
		if (createDelegate)
		{
			this.cachedDelegate = this.method.CreateDelegate(delegateType);
		}
	}
	public object Invoke(object target, object[] args)
	{
		// With a cached delegate, the target argument is ignored.
		if (this.cachedDelegate != null)
		{
			return this.cachedDelegate.DynamicInvoke(args);
		}
		return this.method.CreateDelegate(this.delegateType, target).DynamicInvoke(args);
	}
}
}
