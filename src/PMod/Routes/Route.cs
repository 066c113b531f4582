/*
 * Route tags and the runs that make up a route, each numbered from 0.
 */
namespace PMod.Routes
{
    public enum ROUTE_TAG { _1438, RBA }
    public enum RUN { RUN_1, RUN_2, RUN_KINTARO, RUN_HOLY, RUN_UMBRELLA }
}
