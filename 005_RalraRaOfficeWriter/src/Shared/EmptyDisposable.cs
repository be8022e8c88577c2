/*
 * Implements IDisposable with a Dispose that does nothing.
 */
using System;

namespace RalraRa.OfficeWriter.Shared
{
	internal class EmptyDisposable : IDisposable
	{
		public void Dispose()
		{
		}
	}
}
