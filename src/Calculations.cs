using System;
using System.Text;

namespace StereoBrain
{
    /// <summary>
    /// Includes all constants and calculations needed for operating with formulas on StereoBrain 
    /// <para>All distances are in meters, unless specified. Angles in degree.</para>
    /// <para>Situation Normalized - 2D plane X = parallel to screen, Y = perpendicular to it</para>
    /// </summary>
    public class Calculations
    {
        //______________________________________________ VERSION ______________________________________
        public const string VERSION = "v1.3";

        //______________________________________________ CONSTANTS ______________________________________
        
        //Infinity aproximation
        public const double INF = 1E+31;

        //Sensor Dimensions of Full 35mm frame, in mm
        public const double WIDTH35MM_STILL = 36, HEIGHT35MM_STILL = 24;        
        public const double WIDTH35MM_MOTION = 21.95, HEIGHT35MM_MOTION = 16;

        //Rounded Number Formats
        public const string FORMAT_NODECIMAL = "0";
        public const string FORMAT_ONEDECIMAL = "0.0";
        public const string FORMAT_TWODECIMALS = "0.00";
        public const string FORMAT_FOURDECIMALS = "0.0000";




        //Config Files
        public const string PATH_CONFIG = @"StereoBrainFiles/configFiles/";
        public const string PATH_CONFIG_FILENAME = "SensorTypesAndPresets.csv";

        //Help Files
        public const string PATH_HELP = @"StereoBrainFiles/help/";
        public const string PATH_HELP_FILENAME = "StereoBrainMain.html";

        //Images Path
        public const string PATH_IMAGS = @"StereoBrainFiles/images/";
        public const string PATH_IMAGS_SPLASHBACK = "splashScreen.jpg";        

        //Debug
        public const string PATH_DEBUG = @"StereoBrainFiles/debugLogs/";
        public const string PATH_DEBUG_FILENAME = "debug.log";
        public const int DEBUG_MAX_FILES = 2;

        //Trial
        public const int TRIAL_DAYS = 15;

        //______________________________________ REGISTRY ________________________________________
        public const string REG_INIT_DATE = "DateKey";
        public const string REG_PATH = @"Software\SB\SBKey";
        public const string REG_USERNAME = "Username";
        public const string REG_LICENSE = "License";

        //Length of the License
        public const int LICENSE_LENGTH= 10;
      

        //______________________________________ METHODS ________________________________________



        //Calculates the Field of View
        public static double CalculateFOV(double sensorSize, double focalLength)
        {
            // Sensor size and focal length must share one unit (mm here). E.g. 36 / (2 * 50) =
            // 0.36, and 2 * atan(0.36) = 39.6 degrees.
            double tanAlfa = sensorSize / (2 * focalLength);

            double result = 2 * Math.Atan(tanAlfa);

            return result * 180 / Math.PI;
        }//EndCalculateFOV

        //Calculates the Focal Length
        public static double CalculateFocalLength(double sensorSize, double FOV)
        {
            // Inverse of CalculateFOV; FOV 0 makes the tangent 0 and the result infinite.
            return sensorSize / (2 * Math.Tan((FOV / 2 * Math.PI / 180)));
        }//EndCalculateFocalLength

        //Calculates the sensors diagonal in mm
        public static double CalculateDiagonal(double width, double height)
        {
            // E.g. 36 x 24 gives 43.27 mm.
            return Math.Sqrt(Math.Pow(width,2) + Math.Pow(height,2));
        }//EndCalculateDiagonal






        /// <summary>
        /// Calculates the ViewerEyeAngle (the angle between left eye, viewerPosition and right eye). Usefull when an user doesn't know his viewer eye angle.
        /// </summary>
        /// <param name="maxParallaxMeters">The distance between the maximum parallax position on screen of thee eyes</param>
        /// <param name="distanceBetweenEyes">The distance between the eyes</param>
        /// <param name="viewerToScreenDistance">The distance between the viewer and the screen</param>
        /// <returns>The calculated viewer eye angle</returns>
        public static double CalculateViewerEyeAngle(double maxParallaxMeters, double distanceBetweenEyes, double viewerToScreenDistance)
        {
            // Both lengths must share one unit. Parallax below the eye separation gives a negative
            // angle. E.g. parallax 0.165, eyes 0.065, distance 2: atan(0.05 / 2) = 1.43 degrees.
            return Math.Atan2((maxParallaxMeters - distanceBetweenEyes) / 2, viewerToScreenDistance)*180 /Math.PI;
            
        }






        /// <summary>
        /// Calculates the Interaxial distance for a scene, based on the maximum allowed parallax on screen
        /// <para>I = Allowed_Parallax% / 100 * (Far_Object * Zero_Parallax * 2 * tan(Hor_FOV/2))/ (Far_Object - Zero_Parallax)</para>
        /// </summary>
        /// <param name="posParallaxPercent">Positive Maximum Allowed Parallax on screen - in percent</param>
        /// <param name="distanceToFurthestObj">Distance to the furthest Object</param>
        /// <param name="zeroParallaxPoint">Distance to the zero parallax point</param>
        /// <param name="FOVHoriz">The Horizontal Field of View of the Camera</param>
        /// <returns>The calculated interaxial distance in mm, or -1 if the furthest object is not behind the zero parallax point</returns>
        public static double CalculateInteraxialDistance(double posParallaxPercent, double distanceToFurthestObj, double zeroParallaxPoint, double FOVHoriz)
        {
            // Equal distances would divide by zero, and a far object in front of the zero point
            // gives a negative value, so both return -1.
            if (distanceToFurthestObj - zeroParallaxPoint > 0)
            {
                double farObjmm = distanceToFurthestObj * 1000;
                double zeroParallaxmm = zeroParallaxPoint * 1000;

                // Distances are converted to mm, so the result is in mm. E.g. 1%, far 10 m, zero 5
                // m, FOV 90 (tan45 = 1): 0.01 * 10000 * 5000 * 2 / 5000 = 200 mm.
                return posParallaxPercent / 100 * (farObjmm * zeroParallaxmm * 2 * Math.Tan((FOVHoriz / 2) * Math.PI / 180) / (farObjmm - zeroParallaxmm));              
            }
            
            return -1;   
        }//EndCalculateInteraxialDistance








        /// <summary>
        /// Calculates the Ocreen Parallax for a scene, based on an EXISTING interaxial distance
        /// <para>Pallax% =(Interaxial(m) * |N-F| /( 2 * tan(Hor_FOV/2) * Near_Object * Far_Object))*100%</para>
        /// </summary>
        /// <param name="desiredInteraxialDistance">The Desired Interaxial Distance in mm - Distance between the Cameras</param>
        /// <param name="nearestObject">Distance to the nearest Object</param>
        /// <param name="furthestObject">Distance to the furthest Object</param>
        /// <param name="FOVHoriz">The Horizontal Field of View of the Camera</param>
        /// <returns>The calculated On Screen Parallax in Percent</returns>
        public static double CalculateOnScreenParallax(double desiredInteraxialDistance, double nearestObject, double furthestObject, double FOVHoriz)
        {
            // Each of these values is a divisor; zero returns -1.
            if (FOVHoriz != 0 && nearestObject != 0 && furthestObject != 0)
            {
                double intAx = desiredInteraxialDistance / 1000;
                // Abs makes the order of near and far irrelevant. E.g. 65 mm, near 2, far 10, FOV
                // 90: 0.065 * 8 / (2 * 1 * 2 * 10) * 100 = 1.3%.
                return  100 * intAx * (Math.Abs(nearestObject - furthestObject) / (2 * Math.Tan((FOVHoriz / 2) * Math.PI / 180) * nearestObject * furthestObject));
            }
            return -1;
        }//endCalculateOnScreenParallax







        /// <summary>
        /// Method to Calculate both the Left Height and Right Height, 
        /// which are the arc lengths between the near and the far sides of the convergence distortion 
        /// (2d as explained in the white dodument). 
        /// This methods also calculate the D distance, but throws it away.
        /// <para>http://en.wikipedia.org/wiki/Arc_length</para>
        /// </summary>
        /// <param name="toeInAngle">Curved Screen Toe-In Angle</param>
        /// <param name="viewerDistance">Viewer Distance to the Curved Screen</param>
        /// <param name="horizontalFOV">Horizontal FOV of the Camera Used</param>
        /// <param name="verticalFOV">Vertical FOV of the Camera Used</param>
        /// <param name="leftHeight">Output, Calculated Left Height</param>
        /// <param name="rigthHeight">Output, Calculated Right Height</param>
        /// <returns>TRUE if the calculation is valid, FALSE if there was an exception</returns>
        public static bool CalculateRigthAndLeftDistortedHeights(double toeInAngle, double viewerDistance, double horizontalFOV, double verticalFOV, out double leftHeight, out double rigthHeight)
        {
            try
            {
                //Dist from Ndistortion to Viewer. No ouput.
                double rightDist = viewerDistance / Math.Cos((horizontalFOV / 2 + toeInAngle) * Math.PI / 180);
                // Toe-in widens the right edge angle and narrows the left one, so toe-in 0 gives
                // equal heights. Floating-point trig and division do not throw; an angle reaching
                // 90 degrees gives a huge or infinite distance.
                double leftDist = viewerDistance / Math.Cos((horizontalFOV / 2 - toeInAngle) * Math.PI / 180);

                //Arc Lengths
                rigthHeight = 2 * rightDist * Math.Sin((verticalFOV / 2) * Math.PI / 180);
                // Chord across the vertical FOV at each edge distance. E.g. viewer 10, hFOV 60,
                // toe-in 0: 10 / cos30 = 11.547; vFOV 40: 2 * 11.547 * sin20 = 7.90.
                leftHeight = 2 * leftDist * Math.Sin((verticalFOV / 2) * Math.PI / 180);

                //Successful Process
                return true;
            }
            catch (Exception)
            {
                //All outputs 0
                rigthHeight = 0;
                leftHeight = 0;

                //Unsuccessful
                return false;
            }
        }//EndCalculateLeftAndRightAreas







        /// <summary>
        /// Calculates the Popout distance, the distance of an item out of the screen
        /// <para> Popout(m) = Viewer_screen_distance(m) * Max_Negative_Parallax(m) / (Max_Negative_Parallax(m) + Eye_sepertion(m))</para>
        /// </summary>
        /// <param name="viewerToScreenDistance">The Distance between Viewer and Screen in Meters</param>
        /// <param name="distanceBetweenEyes">The Distance Between the Eyes in mm</param>
        /// <param name="maxNegativeParallax">The Maximum Negative Parallax of the Scene in Meters</param>
        /// <returns>The calculated popup distance</returns>
        public static double CalculatePopOutDistance(double viewerToScreenDistance, double distanceBetweenEyes, double maxNegativeParallax)
        {
            // A zero or negative denominator returns -1 instead of dividing.
            if ((distanceBetweenEyes / 1000 + maxNegativeParallax) > 0)
            {
                // Eye separation arrives in mm but parallax in meters. E.g. viewer 10 m, eyes 65
                // mm, parallax 0.065 m: 0.065 * 10 / 0.13 = 5 m, so parallax equal to eye
                // separation pops out halfway.
                return maxNegativeParallax * viewerToScreenDistance / (maxNegativeParallax + distanceBetweenEyes/1000);
            }
            return -1;
        }//EndCalculatePopOutDistance






        /// <summary>
        /// Calculates the Heigth of the Frame recorded by a rig at a specific distance
        /// <para> Vdistance = 2 * distance * tan(vFOV * 0.5) </para>
        /// </summary>
        /// <param name="vFov">Vertical FOV</param>
        /// <param name="distance">Distance to the recording rig</param>
        /// <returns>The Height of the recorded frame at a distance</returns>
        public static double CalculateFrameHeightAtDistance(double vFov, double distance)
        {
            //Field of View is given in degrees, but the Tangent needs Radians.
            double vRad = vFov * 0.5;//Multiplying by 0.5 is the same as dividing by two.
            //1 Degree = 1 * Math.PI / 180 Radians. So we multiply the degrees by PI/180;
            vRad = vRad * 0.01745329238474369; //Calculated by using MATLAB pi/180
            //Vertical distance at distance is calculated by using trigonometry at half the fov 
            //and then multiplying this distance by 2.
            double heightAtDistance = Math.Tan(vRad) * distance;
            // E.g. vFov 90 at distance 2: tan45 * 2 * 2 = 4.
            return heightAtDistance * 2;
        }//EndCalculateFrameHeightAtDistance






        /// <summary>
        /// Return Position in Pixels (AxisXY) of a distance (in meters) from a reference distance in meters.
        /// <para>PixelPosition = distanceInMeters * (wh - 2*BoundariesPixels)/referenceDistanceInMeters</para>
        /// </summary>
        /// <param name="distanceInMeters">Distance to convert to a position in pixels. Could be zero position or a negative number.</param>
        /// <param name="pictureWidthOrHeight">Total width or height in pixels</param>
        /// <param name="referenceDistanceInMeters">The max possible distance for the measured object</param>
        /// <returns>Return Position in Pixels (AxisXY) of a distance (in meters) from a reference distance in meters, or -1 if the reference distance is not positive.</returns>
        public static int toDistanceInPixels(double distanceInMeters, int pictureWidthOrHeight, double referenceDistanceInMeters)
        {
            double pixelPos;
            double margin = 25;
            if (referenceDistanceInMeters > 0)
            {
                // The margin is removed on both sides. E.g. distance 3, width 550, reference 10: 3
                // * 500 / 10 = 150 px. Sizes under 50 px flip the sign.
                pixelPos = distanceInMeters * (pictureWidthOrHeight - margin *2) / referenceDistanceInMeters;
            }
            else
            {
                pixelPos = -1;
            }
            // The cast truncates toward zero, so 149.9 becomes 149 and -0.5 becomes 0.
            return (int) pixelPos;


        }//endmethod
       
        
        //_________________________________ LICENSING ______________________________________
        
        //ALG
        public static bool testLicense(String username, String license)
        {
            String toHash = "selvirix"+username+"StereoBrain";
            System.Security.Cryptography.MD5CryptoServiceProvider x = new System.Security.Cryptography.MD5CryptoServiceProvider();
            // The bytes depend on Encoding.Default, so a username with non-ASCII characters only
            // matches a key made with the same encoding.
            byte[] bs = System.Text.Encoding.Default.GetBytes(toHash);
            bs = x.ComputeHash(bs);
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            foreach (byte b in bs)
            {
                // "x2" writes every byte as two lowercase hex digits, so a key typed in uppercase
                // will not match.
                s.Append(b.ToString("x2"));
            }

            // MD5 yields 16 bytes, which become 32 hex characters; only the first LICENSE_LENGTH
            // (10) characters are compared, so a license key must be exactly that long.
            String hash = s.ToString().Substring(0,LICENSE_LENGTH);

            // String == compares ordinally and is case-sensitive; a null license returns false
            // instead of throwing.
            return hash == license;
        }
    }//EndClass
}
