using System;
using System.Resources;

namespace Matrox.PowerDesk.Features
{
    /// <summary>
    /// The customization commands.
    /// </summary>
    public enum CustomizationCommand : int
    {
        /// <summary>
        /// The NOOP command.
        /// </summary>
        None = 0,
        /// <summary>
        /// The Save command.
        /// </summary>
        Save = 1,
        /// <summary>
        /// The Delete command.
        /// </summary>
        Delete = 2,
        /// <summary>
        /// The Restore command.
        /// </summary>
        Restore = 3,
        /// <summary>
        /// The Reset command.
        /// </summary>
        Reset = 4,
        /// <summary>
        /// The SaveSnapshot command.
        /// </summary>
        SaveSnapshot = 5,
        /// <summary>
        /// The RestoreSnapshot command.
        /// </summary>
        RestoreSnapshot = 6
    };

    /// <summary>
    /// List of point adjust fine tuning commands that can be applied to the output feature.
    /// </summary>
    public enum ImageCommand : int
    {
        /// <summary>
        /// No operation.
        /// </summary>
        NOOP = 0,
        /// <summary>
        /// Move image one pixel to the left.
        /// </summary>
        MoveLeft = 1,
        /// <summary>
        /// Move image one pixel to the right.
        /// </summary>
        MoveRight = 2,
        /// <summary>
        /// Move image one pixel up.
        /// </summary>
        MoveUp = 3,
        /// <summary>
        /// Move image one pixel down.
        /// </summary>
        MoveDown = 4,
        /// <summary>
        /// Make image one pixel shorter.
        /// </summary>
        ShrinkHorizontal = 5,
        /// <summary>
        /// Make image one pixel longer.
        /// </summary>
        ExpandHorizontal = 6,
        /// <summary>
        /// Make image one pixel narrower.
        /// </summary>
        ShrinkVertical = 7,
        /// <summary>
        /// Make image one pixel wider.
        /// </summary>
        ExpandVertical = 8,
    };

    /// <summary>
    /// The following flags correspond to the destination attributes that are enumerable through the
    /// IGetFeatureDestinationsAdjustableAttributes escape function for the MonitorAdjust feature.
    /// </summary>
    public enum MonitorAdjustDestinationAttribute : int
    {
        /// <summary>
        /// Attribute indicating whether the attribute CustomizationsInUse is modifiable.
        /// </summary>
        CustomizationsInUse = 1,
        /// <summary>
        /// Attribute indicating whether the attribute SetRefresh is modifiable.
        /// </summary>
        Refresh = 2,
        /// <summary>
        /// Attribute indicating whether the attribute CurrentModeCustomized is modifiable.
        /// </summary>
        CurrentModeCustomized = 4,
        /// <summary>
        /// Attribute indicating whether the attribute OutsideWindowsPruning is modifiable.
        /// </summary>
        OutsideWindowsPruning = 8,
        /// <summary>
        /// Attribute indicating whether the attribute CustomizationCommand is modifiable.
        /// </summary>
        CustomizationCommand = 16,
        /// <summary>
        /// Attribute indicating whether the attribute ImageCommand is modifiable.
        /// </summary>
        ImageCommand = 32,
    };

    /// <summary>
    /// The DVDMax Destination Attributes.
    /// </summary>
    public enum DVDMaxDestinationAttribute : int
    {
        /// <summary>
        /// The output aspect ratio.
        /// </summary>
        AspectRatio = 1,
    };

    /// <summary>
    /// This enumaration provides the values of the destination aspect ratio.
    /// </summary>
    public enum DVDMaxAspectRatio : int
    {
        /// <summary>
        /// The 4:3 aspect ratio.
        /// </summary>
        Aspect4x3 = 0x00015555,
        /// <summary>
        /// The 16:9 aspect ratio.
        /// </summary>
        Aspect16x9 = 0x0001c71c,
        FourByThree = Aspect4x3, SixteenByNine = Aspect16x9,
    };

    /// <summary>
    /// The DVDMax source attributes.
    /// </summary>
    public enum DVDMaxSourceAttribute : int
    {
        /// <summary>
        /// Preserve cropping aspect ratio.
        /// </summary>
        PreserveCropping = 1,

        /// <summary>
        /// Preserve aspect ratio.
        /// </summary>
        PreserveAspectRatio = 2,

        /// <summary>
        /// Syc method.
        /// </summary>
        SyncMethod = 4,
    };

    /// <summary>
    /// This enumeration provides the values of the source sync method.
    /// </summary>
    public enum DVDMaxSyncMethod : int
    {
        /// <summary>
        /// Sync on page flip.
        /// </summary>
        OnPageFlip = 1,
        /// <summary>
        /// Sync on lock unlock.
        /// </summary>
        OnLockUnlock = 2,
        ScaleOnPageFlip = OnPageFlip, DirectDraw = OnLockUnlock
    };

    /// <summary>
    /// This enumeration provides how are methods available for preserving the aspect ratio.
    /// </summary>
    public enum DVDMaxPreserveAspectRatioMethod : int
    {
        /// <summary>
        /// Don't Preserve.
        /// </summary>
        DontPreserve = 1,
        /// <summary>
        /// Use Clip aspect ratio.
        /// </summary>
        UseClipSize = 2,
        /// <summary>
        /// Use Window client aspect ratio.
        /// </summary>
        UseWndSize = 3,
        StretchToFit = DontPreserve, ForceSourceAspectRatio = UseClipSize, MaxViewing = UseWndSize
    };

    ///<remarks>
    /// Clone destination attributes.
    ///</remarks>
    public enum CloneDestinationAttribute : int
    {
        /// <summary>
        /// Attribute indicating clone method.
        /// </summary>
        Method = 1,
        /// <summary>
        /// Attribute indicating whether prescaling is allowed.
        /// </summary>
        AllowPrescale = 2
    };

    /// <summary>
    /// The Clone attributes.
    /// </summary>
    public enum CloneMethod : int
    {
        /// <summary>
        /// Attribute indicating Clone performance method is supported.
        /// </summary>
        /// <remarks>
        /// performance.
        /// </remarks>
        Performance = 1,
        /// <summary>
        /// Attribute indicating Clone quality method is supported.
        /// </summary>
        /// <remarks>
        /// quality.
        /// </remarks>
        Quality = 2
    };

    /// <summary>
    /// Attributes that can be associated to a Zoom destination.
    /// </summary>
    public enum ZoomDestinationAttribute : int
    {
        /// <summary>
        /// Attribute indicating filtering type that has been selected.
        /// </summary>
        FilteringType = 1
    };

    /// <summary>
    /// Filtering type.
    /// </summary>
    public enum ZoomFilteringType : int
    {
        /// <summary>
        /// Attribute indicating none filtering type.
        /// </summary>
        /// <remarks>
        /// type.
        /// </remarks>
        None = 1,
        /// <summary>
        /// Attribute indicating bilinear filtering type.
        /// </summary>
        /// <remarks>
        /// type.
        /// </remarks>
        Bilinear = 2,
        NoFiltering = None, BilinearFiltering = Bilinear
    };

    ///<remarks>
    /// Attributes that can be associated to a Zoom source.
    ///</remarks>
    public enum ZoomSourceAttribute : int
    {
        /// <summary>
        /// Attribute indicating which panning option has been selected.
        /// </summary>
        PanningStyle = 2,
        /// <summary>
        /// Attribute indicating the rectangular region of the source that has been selected.
        /// </summary>
        SourceRect = 1
    };

    /// <summary>
    ///Panning option  that could be selected.
    /// </summary>
    public enum ZoomPanningStyle : int
    {
        /// <summary>
        /// Attribute indicating whether the panning option none is active.
        /// </summary>
        None = 1,
        /// <summary>
        /// Attribute indicating whether the panning option border tracking is active.
        /// </summary>
        Edge = 2,
        /// <summary>
        /// Attribute indicating whether the panning option center tracking is active.
        /// </summary>
        Center = 3,
        CornerPanning = None, EdgePanning = Edge, MousePositionPanning = Center,
        VerticalAndHorizontal = None, VerticalOnly = Edge, HorizontalOnly = Center
    };

    /// <summary>
    /// PixelTouch destination attributes.
    /// </summary>
    public enum PixelTouchDestinationAttribute : int
    {
        /// <summary>
        /// Attribute indicating supported zoom types.
        /// </summary>
        SupportedTypes = 1,
        /// <summary>
        /// Attribute indicating which zoom type has been selected.
        /// </summary>
        CurrentType = 2,
        /// <summary>
        /// Attribute indicating which panning option has been selected.
        /// </summary>
        PanningStyle = 4,
    };

    /// <summary>
    ///Supported zoom types.
    /// </summary>
    public enum PixelTouchZoomTypes : int
    {
        /// <summary>
        /// Hardware.
        /// </summary>
        Hardware = 1,
    };

    /// <summary>
    /// <para>Panning option  that could be selected.</para>
    /// </summary>
    public enum PixelTouchPanningStyle : int
    {
        /// <summary>
        /// <para>Attribute indicating whether the panning option none is active.</para>
        /// </summary>
        None = 1,
        /// <summary>
        /// <para>Attribute indicating whether the panning option border tracking is active.</para>
        /// </summary>
        Edge = 2,
        /// <summary>
        /// <para>Attribute indicating whether the panning option center tracking is active.</para>
        /// </summary>
        Center = 3,
        Continuous = Center, TimeDelayed = None, OnTheEdge = Edge, Incremental = Edge,
    };

    ///<remarks>
    /// Ppixeltouch source attributes.
    ///</remarks>
    public enum PixelTouchSourceAttribute : int
    {
        /// <summary>
        /// Attribute indicating supported zoom factors.
        /// </summary>
        SupportedZooms = 1,
        /// <summary>
        /// Attribute indicating which zoom factor has been selected.
        /// </summary>
        CurrentZoom = 2,
        /// <summary>
        /// Attribute indicating the scroll position of the source.
        /// </summary>
        Origin = 4,
    };

    /// <summary>
    /// The PixleTouch preconfigured zoom factors.
    /// </summary>
    public enum PixelTouchZoomFactors : int
    {
        /// <summary>
        /// 2x zoom factor.
        /// </summary>
        ZoomX2 = 2,
        /// <summary>
        /// 4x zoom factor.
        /// </summary>
        ZoomX4 = 4,
    };

    /// <summary>
    /// The following flags correspond to the destination attributes that are enumerable through the
    /// IGetFeatureDestinationsAdjustableAttributes escape function for the TVAdjust feature.
    /// </summary>
    public enum TVAdjustDestinationAttribute : int
    {
        /// <summary>
        /// Attribute indicating whether the attribute BoundingRect is modifiable.
        /// </summary>
        BoundingRect = 1,
        /// <summary>
        /// Attribute indicating whether the attribute DisplayRect is modifiable.
        /// </summary>
        DisplayRect = 2,
        /// <summary>
        /// Attribute indicating whether the attribute Overscan is modifiable.
        /// </summary>
        Overscan = 4,
    };
}
