/*
 * Generic callback delegates that take one or two arguments and return nothing.
 */
namespace Brivevan.Cs.Lib.Data.Sql {

    public delegate void CallBackFunc<A0>(A0 a0);
    public delegate void CallBackFunc<A0, A1>(A0 a0, A1 a1);
}
