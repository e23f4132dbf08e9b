/*
 * Horizontal logo placement as a byte, with localized names. Right is 0 although it is listed
 * last, so a zero-initialized value means Right, matching DefaultValue. CENTER and LEFT alias
 * Middle and Left.
 */
using System.ComponentModel;

using Misazo.MeldeVan.Domain.Properties;


namespace Misazo.MeldeVan.Domain.Enums;


[DefaultValue(Right)]
public enum LogoAlignment : byte
{
    [Display(ResourceType = typeof(Resources), Name = nameof(Resources.LogoAlignment_Left))]
        Left = 1,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.LogoAlignment_Middle))]
        Middle = 2,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.LogoAlignment_Right))]
        Right = 0,
        CENTER = Middle,
        LEFT = Left
}
