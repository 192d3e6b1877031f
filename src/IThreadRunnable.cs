/// <summary>
/// A single parameterless Run method that implementers supply as a unit of work.
/// </summary>
public interface IThreadRunnable
{
    void Run();
}//IThreadRunnable
