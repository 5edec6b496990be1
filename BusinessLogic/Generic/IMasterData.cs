/*
 * Declares a contract with one method that returns all data, typed only as object.
 */
namespace BusinessLogic.Generic
{
    public interface IMasterData
    {
        object GetAll();
    }
}
