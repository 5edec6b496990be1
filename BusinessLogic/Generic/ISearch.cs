/*
 * Declares a generic search contract: given an IBaseController, return an array of T.
 */
using Common.Generic;

namespace BusinessLogic.Generic
{
    public interface ISearch<T>
    {
        T[] Search(IBaseController iBaseController);
    }
}
