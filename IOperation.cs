/// <summary>
/// Declares one action that takes no arguments and returns nothing, run through Execute.
/// </summary>
internal interface IOperation
{
 void Execute();
}
