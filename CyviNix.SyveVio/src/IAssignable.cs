/*
 * Declares a disposable interface whose one method, Assign, accepts a source object of any type.
 */
using System;
namespace CyviNix.SyveVio
{

internal interface IAssignable : IDisposable
{
	void Assign(object source);
}
}
