/*
 * Event data for canvas element events: a snapshot of the affected elements and, for committed
 * transforms, the matrix together with its parts and the select tool's mode and controller.
 */
using DalvaNo.COMath;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace DalvaNo.VelteTia
{
    public class CODrawElementsEventArgs : EventArgs
    {
        /// <summary>Copies the list, since tools reuse and clear theirs.</summary>
        public CODrawElementsEventArgs(List<CODrawElement> elements)
        {
            // A new list, so later changes to the caller's list do not show up in handlers.
            this.Elements = new List<CODrawElement>(elements);
        }

        public List<CODrawElement> Elements { get; }
    }

    /// <summary>A committed transform: Matrix was appended to each element's matrix.</summary>
    public class CODrawElementsTransformEventArgs : CODrawElementsEventArgs
    {
        public CODrawElementsTransformEventArgs(List<CODrawElement> elements, Matrix matrix, CO2DVector translate, double rotateDegree,
            CO2DVector scale, CO2DVector shear, CODrawToolSelect.SelectModeType mode, CODrawToolSelect.ControllerType controller)
            : base(elements)
        {
            // The matrix and vectors are stored by reference, so a handler that changes them
            // changes the objects the sender passed.
            this.Matrix = matrix;
            this.Translate = translate;
            this.RotateDegree = rotateDegree;
            this.Scale = scale;
            this.Shear = shear;
            this.Mode = mode;
            this.Controller = controller;
        }

        public Matrix Matrix { get; }
        public CO2DVector Translate { get; }
        public double RotateDegree { get; }
        public CO2DVector Scale { get; }
        public CO2DVector Shear { get; }
        public CODrawToolSelect.SelectModeType Mode { get; }
        public CODrawToolSelect.ControllerType Controller { get; }
    }
}
