/*
 * Declares the three pedal axes of a flight pedals template, with missing-doc-comment and
 * member-hiding warnings switched off.
 */
#pragma warning disable 1591
#pragma warning disable 0108
namespace Rewired {
    public interface IFlightPedalsTemplate : IControllerTemplate {

        IControllerTemplateAxis leftPedal { get; }
        IControllerTemplateAxis rightPedal { get; }
        IControllerTemplateAxis slide { get; }
    }
}
