/*
 * Reports the role name fixed in AndroidCodeConsts.UserRoleMode, the same on every call.
 */
using Tallara.Mobile.Services;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services
{
    class UserRoleGetter : IUserRoleGetter
    {
        public string GetRoleName()
        {
            return AndroidCodeConsts.UserRoleMode;
        }
    }
}
