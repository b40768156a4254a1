/*
 * Runs a caller's async request with a network check, success, failure and finally callbacks, and
 * retry driven by the user. Each public ExecuteAsync overload, with or without a result, checks
 * connectivity and runs func and then successCallback. Any exception goes to the matching
 * HandleExceptionAsync, which picks a dialog handler by exception type, and each handler pair
 * mirrors the two overloads. Choosing Retry calls ExecuteAsync again with the same callbacks but
 * no finallyCallback, so the caller's finally action runs once, after the whole retry chain ends.
 */
using Tallara.Mobile.Core.Exceptions;
using Acr.UserDialogs;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Flurl.Http;

namespace Tallara.Mobile.WisdomClassroom
{
    public static class WebRequestExecuter
    {
        public static async Task ExecuteAsync<TResult>
            (Func<Task<TResult>> func,
            Func<TResult, Task> successCallback,
            Func<Exception, Task> failCallback = null,
            Action finallyCallback = null
            )
        {
            // A null callback is replaced by a no-op, so the handlers can call successCallback and
            // failCallback without null checks.
            if (successCallback == null)
            {
                successCallback = _ => Task.CompletedTask;
            }

            if (failCallback == null)
            {
                failCallback = _ => Task.CompletedTask;
            }

            try
            {
                // Without internet access no request is made, and the user chooses between
                // retrying the whole call and failing with a no-network exception. There is no
                // retry limit; each Retry nests one more call.
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    UserDialogs.Instance.HideLoading();
                    if (await UserDialogs.Instance.ConfirmAsync("没有网络连接！启用网络连接后重试吗？", "提示", "重试", "取消"))
                    {
                        await ExecuteAsync(func, successCallback, failCallback, null);
                    }
                    else
                    {
                        await failCallback(new Exception("没有网络连接！"));
                    }
                    // Returning inside the try still runs the finally block, so finallyCallback
                    // also fires once on this path.
                    return;
                }

                TResult result = await func();
                // successCallback runs inside the same try, so an exception it throws is handled
                // like a request failure, and a retry reruns func as well.
                await successCallback(result);
            }
            catch (Exception exception)
            {
                // Handlers may start a nested retry, so this await finishes only when the user
                // ends the chain by succeeding or cancelling.
                await HandleExceptionAsync(exception, func, successCallback, failCallback);
            }
            finally
            {
                finallyCallback?.Invoke();
            }
        }

        /// <summary>
        /// Here successCallback is optional too and takes no argument.
        /// </summary>
        public static async Task ExecuteAsync(
            Func<Task> func,
            Func<Task> successCallback = null,
            Func<Exception, Task> failCallback = null,
            Action finallyCallback = null
            )
        {
            if (successCallback == null)
            {
                successCallback = () => Task.CompletedTask;
            }

            if (failCallback == null)
            {
                failCallback = _ => Task.CompletedTask;
            }

            try
            {
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    UserDialogs.Instance.HideLoading();
                    if (await UserDialogs.Instance.ConfirmAsync("没有网络连接！启用网络连接后重试吗？", "提示", "重试", "取消"))
                    {
                        await ExecuteAsync(func, successCallback, failCallback, null);
                    }
                    else
                    {
                        await failCallback(new Exception("没有网络连接！"));
                    }
                    return;
                }
                await func();
                await successCallback();
            }
            catch (Exception exception)
            {
                await HandleExceptionAsync(exception, func, successCallback, failCallback);
            }
            finally
            {
                finallyCallback?.Invoke();
            }
        }



        static async Task HandleExceptionAsync<TResult>(
            Exception exception,
           Func<Task<TResult>> func,
           Func<TResult, Task> successCallback,
           Func<Exception, Task> failCallback
            )
        {
            // Any loading overlay is hidden before a dialog appears.
            UserDialogs.Instance.HideLoading();
            switch (exception)
            {
                case UserFriendlyException userFriendlyException:
                    await HandleUserFriendlyExceptionAsync(userFriendlyException, failCallback);
                    break;
                // Case order matters: FlurlHttpTimeoutException derives from FlurlHttpException,
                // so it has to be matched first to get the timeout prompt.
                case FlurlHttpTimeoutException timeout:
                    await HandleFlurlHttpTimeoutExceptionAsync(timeout, func, successCallback, failCallback);
                    break;
                case FlurlHttpException httpException:
                    await HandleFlurlHttpExceptionAsync(httpException, func, successCallback, failCallback);
                    break;
                default:
                    await HandleDefaultExceptionAsync(exception, func, successCallback, failCallback);
                    break;
            }
        }

        /// <summary>
        /// No-result twin of the dispatcher above, with the same case order.
        /// </summary>
        static async Task HandleExceptionAsync(
            Exception exception,
            Func<Task> func,
            Func<Task> successCallback,
            Func<Exception, Task> failCallback)
        {
            UserDialogs.Instance.HideLoading();

            switch (exception)
            {
                case UserFriendlyException userFriendlyException:
                    await HandleUserFriendlyExceptionAsync(userFriendlyException, failCallback);
                    break;
                case FlurlHttpTimeoutException timeout:
                    await HandleFlurlHttpTimeoutExceptionAsync(timeout, func, successCallback, failCallback);
                    break;
                case FlurlHttpException httpException:
                    await HandleFlurlHttpExceptionAsync(httpException, func, successCallback, failCallback);
                    break;
                default:
                    await HandleDefaultExceptionAsync(exception, func, successCallback, failCallback);
                    break;
            }
        }

        /// <summary>
        /// Shows an alert with no retry. Without details the message is the body under a fixed
        /// title; otherwise the details are the body and the message is the title. Alert is not
        /// awaited, so failCallback runs while the dialog may still be open.
        /// </summary>
        static async Task HandleUserFriendlyExceptionAsync(UserFriendlyException userFriendlyException, Func<Exception, Task> failCallback)
        {
            if (string.IsNullOrEmpty(userFriendlyException.Details))
            {
                UserDialogs.Instance.Alert(userFriendlyException.Message, "错误");
            }
            else
            {
                UserDialogs.Instance.Alert(userFriendlyException.Details, userFriendlyException.Message);
            }
            await failCallback(userFriendlyException);
        }

        /// <summary>
        /// A timeout offers a retry of the same request; Cancel passes the timeout exception to
        /// failCallback.
        /// </summary>
        static async Task HandleFlurlHttpTimeoutExceptionAsync<TResult>(
            FlurlHttpTimeoutException httpTimeoutException,
            Func<Task<TResult>> func,
            Func<TResult, Task> successCallback,
            Func<Exception, Task> failCallback
            )
        {
            if (await UserDialogs.Instance.ConfirmAsync("请求超时。是否进行重试？", "提示", "重试", "取消"))
            {
                await ExecuteAsync(func, successCallback, failCallback, null);
            }
            else
            {
                await failCallback(httpTimeoutException);
            }
        }


        /// <summary>
        /// No-result twin of the timeout handler above.
        /// </summary>
        static async Task HandleFlurlHttpTimeoutExceptionAsync(
            FlurlHttpTimeoutException httpTimeoutException,
            Func<Task> func,
            Func<Task> successCallback,
            Func<Exception, Task> failCallback)
        {
            if (await UserDialogs.Instance.ConfirmAsync("请求超时。是否进行重试？", "提示", "重试", "取消"))
            {
                await ExecuteAsync(func, successCallback, failCallback, null);
            }
            else
            {
                await failCallback(httpTimeoutException);
            }
        }

        static async Task HandleFlurlHttpExceptionAsync(
            FlurlHttpException httpException,
            Func<Task> func,
            Func<Task> successCallback,
            Func<Exception, Task> failCallback)
        {
            // ExceptionHandler is tried first; when it reports the failure as handled (an error
            // body alerted, or a 401 with no login), only failCallback runs and no retry is
            // offered.
            if (await new ExceptionHandler().HandleIfAjaxResponseAsync(httpException))
            {
                await failCallback(httpException);
                return;
            }

            const int HTTP_401 = 401;

            // A 401 not handled above gets only an alert: failCallback is not called and no retry
            // is offered. Response can be null when no reply arrived, and the ?. then skips this
            // branch.
            if (httpException.Call.Response?.StatusCode == HTTP_401)
            {
                UserDialogs.Instance.Alert("登录会话无效，请重新登录！");
                return;
            }

            string message = "尝试与服务器通信时出现问题。是否进行重试？";

            // Only debug sessions see the raw exception text in the prompt.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                message += System.Environment.NewLine + httpException.Message;
            }

            if (await UserDialogs.Instance.ConfirmAsync(message, "提示", "重试", "取消"))
            {
                await ExecuteAsync(func, successCallback, failCallback, null);
            }
            else
            {
                await failCallback(httpException);
            }
        }

        /// <summary>
        /// Result-returning twin of the handler above, with the same steps in the same order.
        /// </summary>
        static async Task HandleFlurlHttpExceptionAsync<TResult>(
            FlurlHttpException httpException,
            Func<Task<TResult>> func,
            Func<TResult, Task> successCallback,
            Func<Exception, Task> failCallback)
        {
            if (await new ExceptionHandler().HandleIfAjaxResponseAsync(httpException))
            {
                await failCallback(httpException);
                return;
            }

            const int HTTP_401 = 401;

            if (httpException.Call.Response?.StatusCode == HTTP_401)
            {
                UserDialogs.Instance.Alert("登录会话无效，请重新登录！");
                return;
            }

            string message = "尝试与服务器通信时出现问题。是否进行重试？";

            if (System.Diagnostics.Debugger.IsAttached)
            {
                message += System.Environment.NewLine + httpException.Message;
            }


            if (await UserDialogs.Instance.ConfirmAsync(message, "提示", "重试", "取消"))
            {
                await ExecuteAsync(func, successCallback, failCallback, null);
            }
            else
            {
                await failCallback(httpException);
            }
        }

        /// <summary>
        /// Any other exception type gets a generic retry prompt; Cancel hands the original
        /// exception to failCallback.
        /// </summary>
        static async Task HandleDefaultExceptionAsync(
            Exception exception,
            Func<Task> func,
            Func<Task> successCallback,
            Func<Exception, Task> failCallback)
        {
            if (await UserDialogs.Instance.ConfirmAsync("发生错误。是否进行重试？", "提示", "重试", "取消"))
            {
                await ExecuteAsync(func, successCallback, failCallback, null);
            }
            else
            {
                await failCallback(exception);
            }
        }

        static async Task HandleDefaultExceptionAsync<TResult>(
            Exception exception,
            Func<Task<TResult>> func,
            Func<TResult, Task> successCallback,
            Func<Exception, Task> failCallback)
        {
            if (await UserDialogs.Instance.ConfirmAsync("发生错误。是否进行重试？", "提示", "重试", "取消"))
            {
                await ExecuteAsync(func, successCallback, failCallback, null);
            }
            else
            {
                await failCallback(exception);
            }
        }
    }
}
