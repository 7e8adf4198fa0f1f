/// <summary>
/// Pair of two values, read-only from outside; other assemblies create one through Tuple.New, which
/// infers both types.
/// </summary>
public class Tuple<T1,T2> 
{
  public T1 First { get; private set; }  
  public T2 Second { get; private set; }  
  internal Tuple(T1 first, T2 second) 
  { 
    First = first; Second = second; 
  } 
} 
 
public static class Tuple 
{ 
  public static Tuple<T1, T2> New<T1, T2>(T1 first, T2 second) 
  { 
    return new Tuple<T1, T2>(first, second); 
  } 
}
