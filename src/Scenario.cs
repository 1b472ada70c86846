/*
 * Holds one stereo shot's inputs and results in six nested groups of public fields, each field
 * starting at a default. With those defaults, a new scenario is a full-frame sensor and a 35 lens
 * on a 10 m cinema screen. Public fields and parameterless constructors let XmlSerializer write
 * and read every value without extra mapping.
 */
using System;

namespace StereoBrain
{
    /// <summary>
    /// Every input and result of one shot: what the main window shows, and what a scenario file
    /// (.sbf or .xml, written by Serializer) holds.
    /// <para>Distances in meters, sensor sizes, interaxial and interocular in mm, angles in degree.</para>
    /// </summary>
    public class Scenario
    {
        /// <summary>
        /// Each group is created when a Scenario is constructed, so a group missing from a read
        /// file keeps these defaults and is not null.
        /// </summary>
        public CameraData camera = new CameraData();
        public ScreeningData screening = new ScreeningData();
        public FocalLengthData focalLength = new FocalLengthData();
        public InteraxialData interaxial = new InteraxialData();
        public ParallaxData parallax = new ParallaxData();
        public GeneralData general = new GeneralData();

        //Needed by the XmlSerializer
        public Scenario()
        {
        }

        //The default scenario of a new main window
        public Scenario(MainWindow mw) : this()
        {
        }

        public class CameraData
        {
            public string cameraName = "Full frame 35mm";
            public double sensorWidth = 36, sensorHeight = 24;
        }

        public class ScreeningData
        {
            public string screenName = "Cinema 10m";
            public double screenWidth = 10;
            /// <summary>
            /// Viewer distance is held two ways, and the defaults agree: 1.5 times the 10 m screen
            /// width gives 15 m.
            /// </summary>
            public double viewerDistanceAsMultiple = 1.5, viewerDistanceInMeters = 15;
            public double viewerInterocular = 65;
            /// <summary>
            /// The fields on this line and the three below have no initializer, so they read 0
            /// until something sets them.
            /// </summary>
            public double viewerFOV, viewerEyeAngle_IA, viewerEyeAngle_P;
            public double desiredPosParallaxInMeters_IA, negParallaxInMeters_IA;
            public double calPosParallaxInMeters_P, calNegParallaxInMeters_P;
            public double maxPopOut_IA, maxPopOut_P;
        }

        public class FocalLengthData
        {
            /// <summary>
            /// These are ints, unlike the other sizes, so a focal length can only be a whole
            /// number.
            /// </summary>
            public int FL = 35, minFL = 10, maxFL = 200;
            public double FOVhorizontal, FOVvertical, FOVdiagonal;
            public double equivFL35mmStill, equivFL35mmMotion;
        }

        public class InteraxialData
        {
            public double desiredPosParallaxPercent = 1;
            public bool setMinInteraxialDistance = false;
            public string minInteraxialPreset = "Side by side rig";
            /// <summary>
            /// The stated unit for interaxial is mm, so the default minimum is 150 mm.
            /// </summary>
            public double minInteraxialDistanceAllowed = 150;
            public double calcInteraxialDistance, calcFrameHeightAtConv, negParallaxPercent;
            public string formattedCalculatedIA = "";
        }

        public class ParallaxData
        {
            public double desiredInteraxialDist = 65;
            public string iaUnits = "mm";
            /// <summary>
            /// Text kept beside desiredInteraxialDist and iaUnits; its default is those two
            /// defaults joined, 65 and "mm".
            /// </summary>
            public string formattedDesiredIA = "65mm";
            public bool zeroParallaxSetToInf = false;
            public double distToChosenObject = 2;
            public bool setMaxPosParallax = false, setMaxNegParallax = false;
            public double maxPosParallaxAllowed = 1, maxNegParallaxAllowed = 2;
            public double calcPosParallax, calcNegParallax;
        }

        public class GeneralData
        {
            /// <summary>
            /// The near, zero-parallax and far defaults are ordered 2 &lt; 5 &lt; 20, all under
            /// maxDistance.
            /// </summary>
            public double distZeroParallaxPoint = 5, distToFurthestObject = 20, distToNearestObject = 2, maxDistance = 100;
            public bool farSetToInf = false;
            /// <summary>
            /// These start equal to the distances on the line above: 5, 20 and 2.
            /// </summary>
            public double distZeroParallaxPointEffective = 5, distToFurthestObjectEffective = 20, distToNearestObjectEffective = 2;
        }
    }
}
