/*
 * Defines object mappings between the manifest model, its DTO and the stored entity. The manifest
 * maps to the DTO by matching member names. Between DTO and entity, Version, LaunchPaths,
 * Permissions and Dependencies are skipped in both directions. Code that converts between them
 * must copy those four members itself, or they keep the destination's existing values.
 */
using AutoMapper;
using Tallara.MiniApp.Management;
using Tallara.MiniApp.Management.Entities;
using Tallara.Mobile.Core.ObjectMapping;
using System;

namespace Tallara.MiniApp
{
    public class MiniappMappers : ProfileBase
    {
        public MiniappMappers()
        {
            CreateMap<AppManifestInfo, MiniappEntityDto>();

            CreateMap<MiniappEntityDto, MiniappEntity>()
                .ForMember(dest => dest.Version, opt => { opt.Ignore(); })
                .ForMember(dest => dest.LaunchPaths, opt => { opt.Ignore(); })
                .ForMember(dest => dest.Permissions, opt => { opt.Ignore(); })
                .ForMember(dest => dest.Dependencies, opt => { opt.Ignore(); })
                ;

            CreateMap<MiniappEntity, MiniappEntityDto>()
                   .ForMember(dest => dest.Version, opt => { opt.Ignore(); })
                   .ForMember(dest => dest.LaunchPaths, opt => { opt.Ignore(); })
                   .ForMember(dest => dest.Permissions, opt => { opt.Ignore(); })
                   .ForMember(dest => dest.Dependencies, opt => { opt.Ignore(); })
                   ;
        }
    }
}
