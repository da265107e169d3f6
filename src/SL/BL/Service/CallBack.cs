/*
 * Defines the callback signature that receives a wrapped service response.
 */
using SL.Model;

namespace SL.BL.Service
{
    public delegate void CallBack<TResponse>(ResponseWrapper<TResponse> t);
}
