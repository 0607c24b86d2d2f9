/*
 * Builds one drawable target element for each parsed statement by matching the statement's name
 * exactly and handing its value to the matching element type. Names it does not know produce null.
 * CreateObject is static, so it can be called without going through Instance.
 */
using Bravorio.Legacy.Common.Parser;
using Bravorio.Legacy.Common.Target.TargetObjects;

namespace Bravorio.Legacy.Common.Target {
    public class TargetObjectFactory {

        /// <summary>
        /// Holds the single instance, created the first time Instance is read.
        /// </summary>
        private static TargetObjectFactory instance;
        
        /// <summary>
        /// Private, so Instance is the only way to get an object of this class.
        /// </summary>
        private TargetObjectFactory() {

        }

        public static TargetObjectFactory Instance {
            get {
                if (instance == null) {
                    instance = new TargetObjectFactory();
                }
                return instance;
            }
        }

        /// <summary>
        /// String switch compares ordinally, so "circle" or "Circle" fall to default; a null Name
        /// also reaches default and returns null.
        /// </summary>
        public static TargetObject CreateObject(Target7Container targetContainer, Assignment assignment) {

            switch (assignment.Name) {
                case "MAXVAL":
                    return new Bravorio.Legacy.Common.Target.TargetObjects.MaxVal7(assignment.Value);
                case "BOX":
                    return new Bravorio.Legacy.Common.Target.TargetObjects.Box7(assignment.Value);
                case "LINE":
                    return new Bravorio.Legacy.Common.Target.TargetObjects.Line7(assignment.Value);
                case "CIRCLE":
                    return new Bravorio.Legacy.Common.Target.TargetObjects.Circle7(assignment.Value);
                // FILLEDCIRCLE and DASHEDCIRCLE share Circle7 with CIRCLE and differ only by the
                // CircleType passed in; plain CIRCLE uses the one-argument constructor.
                case "FILLEDCIRCLE":
                    return new Bravorio.Legacy.Common.Target.TargetObjects.Circle7(
                        CircleType.FilledCircle, 
                        assignment.Value);
                case "DASHEDCIRCLE":
                    return new Bravorio.Legacy.Common.Target.TargetObjects.Circle7(
                        CircleType.DashedCircle,
                        assignment.Value);
                case "ELLIPSE":
                    return new Bravorio.Legacy.Common.Target.TargetObjects.Ellipse7(assignment.Value);
                case "ARC":
                    return new Bravorio.Legacy.Common.Target.TargetObjects.Arc7(assignment.Value);
                case "FILLEDTRIANGLE":
                    return new FilledTriangle7(assignment.Value);
                case "FIGURE":
                    // FIGURE is the only statement whose element also receives the container.
                    return new Bravorio.Legacy.Common.Target.TargetObjects.Figure7(targetContainer, assignment.Value);
                // The three text statements build the same Text7 type and differ only by their
                // TextType.
                case "TEXT":
                    return new Bravorio.Legacy.Common.Target.TargetObjects.Text7(TextType.Text, assignment.Value);
                case "TEXT_XY":
                    return new Bravorio.Legacy.Common.Target.TargetObjects.Text7(TextType.TextXY, assignment.Value);
                case "TEXT_HV":
                    return new Bravorio.Legacy.Common.Target.TargetObjects.Text7(TextType.TextHV, assignment.Value);
                // Callers must check for null before drawing the result.
                default:
                    return null;
            }
        }
    }
}
