using System;

internal interface IAssignable : IDisposable
{
	void Assign(object source);
}
