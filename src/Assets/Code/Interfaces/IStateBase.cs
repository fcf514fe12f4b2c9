/*
 * Declares two parameterless members, StateUpdate and ShowIt, for implementing types.
 */
using UnityEngine;

namespace Assets.Code.Interfaces
{
    public interface IStateBase
    {
        void StateUpdate();
        void ShowIt();
    }
}
