/*
 * Callback helpers that tolerate null, plus adapters to Action<object>.
 */
using System;

namespace IxlaRio
{
    // 回调委托与小工具
    public class TKCallback
    {
        public delegate void FunVoid();
        public delegate void FunObject(object param);
        public delegate void FunBool(bool param);

        public static void Call(FunVoid fun)
        {
            if (fun != null)
            {
                fun();
            }
        }

        // 给 iTween 的 onupdate/oncomplete 用：收一个参数的 Action<object>
        public static object CreateAction(FunVoid fun)
        {
            // The argument is ignored, and a null fun makes the action do nothing.
            return new Action<object>((param) => Call(fun));
        }

        public static object CreateAction(FunObject fun)
        {
            return new Action<object>((param) => { if (fun != null) fun(param); });
        }

        // 把参数闭包进无参回调
        public static FunVoid CreateClosures<T>(T param, Action<T> action)
        {
            // param is captured when the closure is created, so later changes to the variable
            // passed in do not reach it; action is not checked for null.
            return () => action(param);
        }
    }
}
