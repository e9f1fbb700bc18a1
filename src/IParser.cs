/// <summary>
/// Turns a settings source of type T into a Config.
/// </summary>
public interface IParser<T>
{
    Config Parse(T source);
}
