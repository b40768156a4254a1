/*
 * AutoMapper profile with three one-way maps: stored user messages and teaching classes to their
 * home-page models, and the teaching-class API output to the stored entity.
 */
using AutoMapper;
using Tallara.Mobile.Core.ObjectMapping;
using Tallara.Mobile.WisdomClassroom.ClientApi.TeachingClass;
using Tallara.Mobile.WisdomClassroom.Entities;
using Tallara.Mobile.WisdomClassroom.Pages.Home.Models;

namespace Tallara.Mobile.WisdomClassroom
{
    public class AppShellMappers : ProfileBase
    {
        public AppShellMappers()
        {
            CreateMap<UserMessageEntity, UserAppMessageModel>();
            CreateMap<TeachingClassEntity, TeachingClassModel>();
            CreateMap<ProxyTeachingClassAppService.TeachingClassOutput, TeachingClassEntity>();
        }
    }
}
