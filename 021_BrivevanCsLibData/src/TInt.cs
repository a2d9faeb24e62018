/*
 * Delegates for methods taking zero to three typed arguments and returning an int.
 */
namespace Brivevan.Cs.Lib.Data
{
	public delegate int TIntMethodInvoker();
	public delegate int TIntMethodInvoker<TArg>(TArg arg);
	public delegate int TIntMethodInvoker<TArg1, TArg2>(TArg1 arg1, TArg2 arg2);
	public delegate int TIntMethodInvoker<TArg1, TArg2, TArg3>(TArg1 arg1, TArg2 arg2, TArg3 arg3);
}
