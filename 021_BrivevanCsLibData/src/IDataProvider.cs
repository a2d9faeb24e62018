/*
 * Lookup contract: RequestInformation returns success and hands its result out.
 */
namespace Brivevan.Cs.Lib.Data {
	public interface IDataProvider<TData,TResult> {
		bool RequestInformation( TData data, out TResult result );
		bool Enabled { get; }
	}
}
