namespace Assets.Scripts.UI.Interfaces
{
	/// <summary>
	/// Initialize takes data. Because T is contravariant, an IInitialized&lt;Base&gt; can serve as
	/// an IInitialized&lt;Derived&gt;.
	/// </summary>
	public interface IInitialized<in T>
	{
		void Initialize(T _data);

		void Clear();
	}
}
