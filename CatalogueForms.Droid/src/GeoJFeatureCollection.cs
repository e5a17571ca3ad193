using System.Collections.Generic;

namespace CatalogueForms.Droid
{
    /// <summary>
    /// The GeoJSON of the map's region and district polygons (Assets/map/polygons): each feature's
    /// outline as rings of [longitude, latitude] points, and its region code as properties.Name.
    /// </summary>
    public class GeoJFeatureCollection
    {
        public List<Feature> features;

        public class Feature
        {
            public Geometry geometry;
            public Properties properties;
        }

        public class Geometry
        {
            public List<List<double[]>> coordinates;
        }

        public class Properties
        {
            public string Name;
        }
    }
}
