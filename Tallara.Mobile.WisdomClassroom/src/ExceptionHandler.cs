/*
 * Turns a Flurl HTTP failure whose JSON body parses as an AjaxResponse carrying an error into a
 * user alert. It returns false when the body has no error, so the caller can fall back to its own
 * handling. It returns true once the failure is dealt with, including a 401 while the
 * authentication service reports no login, which is absorbed without a dialog.
 */
using Acr.UserDialogs;
using Tallara.Mobile.Core.ApiClient.Models;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Core.Exceptions;
using Tallara.Mobile.Services;
using Flurl.Http;
using System;
using System.Threading.Tasks;

namespace Tallara.Mobile.WisdomClassroom
{
    public class ExceptionHandler
    {
        public async Task<bool> HandleIfAjaxResponseAsync(FlurlHttpException httpException)
        {
            var ajaxResponseObj = await httpException.GetResponseJsonAsync<AjaxResponse>();
            if (null == ajaxResponseObj)
            {
                return false;
            }

            if (null == ajaxResponseObj.Error)
            {
                return false; ;
            }

            if (IsUnauthroizedResponseForSessionTimoutCase(httpException, ajaxResponseObj))
            {
                return true;
            }

            // Hidden before alerting so a loading overlay does not cover the message.
            UserDialogs.Instance.HideLoading();

            // Without details, the consolidated message becomes the body under a fixed title; with
            // details, the details are the body and the consolidated message becomes the title.
            if (string.IsNullOrEmpty(ajaxResponseObj.Error.Details))
            {
                UserDialogs.Instance.Alert(ajaxResponseObj.Error.GetConsolidatedMessage(), "错误");
            }
            else
            {
                UserDialogs.Instance.Alert(ajaxResponseObj.Error.Details, ajaxResponseObj.Error.GetConsolidatedMessage());
            }
            return true;
        }


        private static bool IsUnauthroizedResponseForSessionTimoutCase(FlurlHttpException httpException, AjaxResponse ajaxResponse)
        {
            const int HTTP_401 = 401;

            if (httpException.Call.Response.StatusCode != HTTP_401)
            {
                return false;
            }

            return !DependencyResolver.Resolve<IAuthenticationService>().IsAuthenticated;
        }

    }
}
