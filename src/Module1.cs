/*
 * Initialize forwards to one static call, with inlining disabled.
 */
using System.Runtime.CompilerServices;

internal class Module1
	{
	[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
		{
			j8RuTkgF9ocwAN0hwu.w3DbU5ri9pTcJI19fD.lLHifFIsCLsZtjvFfN0i();
		}
	}
