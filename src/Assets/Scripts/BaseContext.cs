/*
 * Game's Strange MVCS context; GetInstance resolves types from the first context's injection
 * binder.
 */
using strange.extensions.context.impl;
using UnityEngine;

public class BaseContext : MVCSContext
{
    public BaseContext(MonoBehaviour view) : base(view)
    {
    }

    public static T GetInstance<T>()
    {
        return ((MVCSContext)Context.firstContext).injectionBinder.GetInstance<T>();
    }
}
