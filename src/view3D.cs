using System;
using System.Collections.Generic;
using System.Threading;
using Tao.FreeGlut;
using Tao.OpenGl;

namespace StereoBrain
{
    /// <summary>
    /// OpenGL view of the rig and the scene, in a FreeGlut window of its own: the two cameras
    /// interaxial apart with their viewing frustums, and the nearest object, zero parallax and
    /// furthest object planes. Distances in meters; 1E+31 (Calculations.INF) is drawn at a finite limit.
    /// </summary>
    public class view3D
    {
        // freeglut starts once a process, so one thread makes every GLUT and GL call, in turn
        // with the actions that the views hand it.
        private static Thread glutThread;
        private static Queue<ThreadStart> glutActions = new Queue<ThreadStart>();

        private MainWindow main;
        private int window;
        private float far, zeroParallax, near;
        private double horizontalFOV, interaxial, aspectRatio;
        // The callbacks are kept in fields so that the collector leaves them to freeglut.
        private Glut.DisplayCallback displayCallback;
        private Glut.ReshapeCallback reshapeCallback;
        private Glut.CloseCallback closeCallback;

        public view3D(MainWindow mw)
        {
            this.main = mw;
            displayCallback = new Glut.DisplayCallback(Display);
            reshapeCallback = new Glut.ReshapeCallback(Reshape);
            closeCallback = new Glut.CloseCallback(WindowClosed);
        }

        public void enterPoint(int width, int height, int x, int y)
        {
            RunOnGlutThread(delegate
            {
                Glut.glutInitDisplayMode(Glut.GLUT_DOUBLE | Glut.GLUT_RGB | Glut.GLUT_DEPTH);
                Glut.glutInitWindowSize(width, height);
                Glut.glutInitWindowPosition(x, y);
                window = Glut.glutCreateWindow("StereoBrain 3D Diagram");
                Glut.glutDisplayFunc(displayCallback);
                Glut.glutReshapeFunc(reshapeCallback);
                Glut.glutCloseFunc(closeCallback);
            });
        }

        public void refreshParameters(float far, float zeroParallax, float near, double horizontalFOV, double interaxialMeters, double aspectRatio)
        {
            RunOnGlutThread(delegate
            {
                this.far = far;
                this.zeroParallax = zeroParallax;
                this.near = near;
                this.horizontalFOV = horizontalFOV;
                this.interaxial = interaxialMeters;
                this.aspectRatio = aspectRatio;
                if (window != 0)
                {
                    Glut.glutSetWindow(window);
                    Glut.glutPostRedisplay();
                }
            });
        }

        public void closeWindow()
        {
            RunOnGlutThread(delegate
            {
                if (window != 0)
                {
                    // Cleared first: freeglut calls the close callback for this window too, and
                    // the main window, which is closing, needs no word of it.
                    int closing = window;
                    window = 0;
                    Glut.glutDestroyWindow(closing);
                }
            });
        }

        /// <summary>
        /// The user closed the window: its size and place are kept for the next open, and the
        /// main window learns, on its own thread, that the view is closed.
        /// </summary>
        private void WindowClosed()
        {
            if (window == 0) return;
            int width = Glut.glutGet(Glut.GLUT_WINDOW_WIDTH), height = Glut.glutGet(Glut.GLUT_WINDOW_HEIGHT);
            int x = Glut.glutGet(Glut.GLUT_WINDOW_X), y = Glut.glutGet(Glut.GLUT_WINDOW_Y);
            window = 0;
            main.BeginInvoke(new ThreadStart(delegate
            {
                main.window3D_width = width;
                main.window3D_height = height;
                main.window3D_locationX = x;
                main.window3D_locationY = y;
                main.view3DOpen = false;
            }));
        }

        private static void RunOnGlutThread(ThreadStart action)
        {
            lock (glutActions)
            {
                glutActions.Enqueue(action);
                if (glutThread == null)
                {
                    glutThread = new Thread(new ThreadStart(GlutLoop));
                    glutThread.IsBackground = true;
                    glutThread.Start();
                }
            }
        }

        private static void GlutLoop()
        {
            Glut.glutInit();
            // Without this, closing the 3D window would end the whole program.
            Glut.glutSetOption(Glut.GLUT_ACTION_ON_WINDOW_CLOSE, Glut.GLUT_ACTION_CONTINUE_EXECUTION);
            while (true)
            {
                ThreadStart[] actions;
                lock (glutActions)
                {
                    actions = glutActions.ToArray();
                    glutActions.Clear();
                }
                foreach (ThreadStart action in actions)
                {
                    action();
                }
                Glut.glutMainLoopEvent();
                Thread.Sleep(15);
            }
        }

        private void Reshape(int width, int height)
        {
            Gl.glViewport(0, 0, width, height);
        }

        private void Display()
        {
            // The furthest finite distance sets the scale; an infinite one is drawn at twice it.
            double limit = 0;
            foreach (double distance in new double[] { far, zeroParallax, near })
            {
                if (distance < Calculations.INF / 10) limit = Math.Max(limit, distance);
            }
            limit = limit > 0 ? limit * 2 : 10;
            double dFar = Math.Min(far, limit), dZero = Math.Min(zeroParallax, limit), dNear = Math.Min(near, limit);
            double tanHalfFOV = Math.Tan(horizontalFOV / 2 * Math.PI / 180);

            Gl.glClearColor(1f, 1f, 1f, 1f);
            Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
            Gl.glMatrixMode(Gl.GL_PROJECTION);
            Gl.glLoadIdentity();
            Glu.gluPerspective(45, (double)Glut.glutGet(Glut.GLUT_WINDOW_WIDTH) / Math.Max(1, Glut.glutGet(Glut.GLUT_WINDOW_HEIGHT)), limit / 1000, limit * 10);
            Gl.glMatrixMode(Gl.GL_MODELVIEW);
            Gl.glLoadIdentity();
            // Seen from above and behind the rig, to one side, looking down the scene (-Z).
            double depth = Math.Max(dFar, Math.Max(dZero, dNear));
            Glu.gluLookAt(depth * 0.7, depth * 0.5, depth * 0.5, 0, 0, -depth * 0.5, 0, 1, 0);
            Gl.glEnable(Gl.GL_BLEND);
            Gl.glBlendFunc(Gl.GL_SRC_ALPHA, Gl.GL_ONE_MINUS_SRC_ALPHA);

            // Planes, as wide as both cameras see at that distance.
            DrawPlane(dFar, interaxial / 2 + dFar * tanHalfFOV, 0f, 0.39f, 0f);
            DrawPlane(dZero, interaxial / 2 + dZero * tanHalfFOV, 0.29f, 0f, 0.51f);
            DrawPlane(dNear, interaxial / 2 + dNear * tanHalfFOV, 0f, 0f, 1f);

            // Left camera red, right camera cyan, each with its frustum out to the furthest plane.
            DrawCamera(-interaxial / 2, dFar, tanHalfFOV, limit, 1f, 0f, 0f);
            DrawCamera(interaxial / 2, dFar, tanHalfFOV, limit, 0f, 0.7f, 0.7f);

            Glut.glutSwapBuffers();
        }

        private void DrawPlane(double distance, double halfWidth, float r, float g, float b)
        {
            double halfHeight = halfWidth / aspectRatio;
            Gl.glColor4f(r, g, b, 0.15f);
            Gl.glBegin(Gl.GL_QUADS);
            PlaneCorners(distance, halfWidth, halfHeight);
            Gl.glEnd();
            Gl.glColor4f(r, g, b, 1f);
            Gl.glBegin(Gl.GL_LINE_LOOP);
            PlaneCorners(distance, halfWidth, halfHeight);
            Gl.glEnd();
        }

        private static void PlaneCorners(double distance, double halfWidth, double halfHeight)
        {
            Gl.glVertex3d(-halfWidth, -halfHeight, -distance);
            Gl.glVertex3d(halfWidth, -halfHeight, -distance);
            Gl.glVertex3d(halfWidth, halfHeight, -distance);
            Gl.glVertex3d(-halfWidth, halfHeight, -distance);
        }

        private void DrawCamera(double x, double distance, double tanHalfFOV, double limit, float r, float g, float b)
        {
            double halfWidth = distance * tanHalfFOV, halfHeight = halfWidth / aspectRatio;
            Gl.glColor4f(r, g, b, 1f);
            Gl.glBegin(Gl.GL_LINES);
            foreach (double cornerX in new double[] { -halfWidth, halfWidth })
            {
                foreach (double cornerY in new double[] { -halfHeight, halfHeight })
                {
                    Gl.glVertex3d(x, 0, 0);
                    Gl.glVertex3d(x + cornerX, cornerY, -distance);
                }
            }
            Gl.glEnd();
            // The camera body: a small square, a two hundredth of the scene across.
            double size = limit / 200;
            Gl.glBegin(Gl.GL_QUADS);
            Gl.glVertex3d(x - size, -size, size);
            Gl.glVertex3d(x + size, -size, size);
            Gl.glVertex3d(x + size, size, size);
            Gl.glVertex3d(x - size, size, size);
            Gl.glEnd();
        }
    }
}
