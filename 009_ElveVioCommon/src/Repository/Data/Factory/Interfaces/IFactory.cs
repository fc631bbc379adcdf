namespace ElveVio.Repository.Data.Factory.Interfaces
{
	public interface IFactory<TOut, TIn>
	{
		TOut Construct(TIn input);
	}
}
