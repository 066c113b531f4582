/*
 * Ordered guide steps for a route; a default instance's list is null.
 */
using System.Collections.Generic;
using PMod.Guide;

namespace PMod.Guide
{
    public struct RouteGuideData
    {
        public List<GuideStep> steps;
    }
}
