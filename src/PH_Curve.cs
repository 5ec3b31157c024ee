/*
 * Declares two plain data structs with no methods: one holds a PH chart curve's drawing settings,
 * points and selection flags, and the other is a rectangle in doubles.
 */
using System.Collections.Generic;
using System.Drawing;

namespace OBVIZA
{
    public struct PH_Curve           //绘制PH图的新结构体
    {
        public int ID;               //曲线编号
        public string CurveName;     //曲线名 
        public string LabelText;     //曲线上的标签文字
        public int DrawWidth;         //绘制曲线的宽度  
        public Color DrawColor;      //绘制曲线的颜色
        public int DrawSize;         //绘制点的大小  
        public bool visLabel;        //是否显示标签  
        public XYZ LabelLoc;         //曲线上方的文字标签的坐标
        public double LabelAngle;    //曲线上方的文字标签的角度  
        /// <summary>
        /// Since this struct holds List references, copying a PH_Curve copies only the references,
        /// so every copy shares and changes the same lists.
        /// </summary>
        public List<double> DataP;   //曲线上的抽取的P点数坐标  
        public List<double> DataH;   //曲线上的抽取的H点数坐标  
        public List<string> DataLabels;//曲线上的抽取的标签内容  
        public List<string> DataDescriptions;//曲线上的抽取的中文描述  
        public RectangleF TextRect;  //曲线上的抽取的中文描述绘制矩形
        public List<int> DataX;      //曲线上的抽取的X坐标  
        public List<int> DataY;      //曲线上的抽取的Y坐标   
        public bool IsLabelSelect;   //是否点选标签了？  
        public bool IsCurveSelect;   //是否点选曲线了？ 

    }

    public struct Real_Rectangle     //实数矩形
    {
        public double Left;
        public double Right;
        public double Top;
        public double Bottom;
        /// <summary>
        /// Width and Height are separate fields, and nothing here keeps them in step with Left,
        /// Right, Top and Bottom.
        /// </summary>
        public double Width;
        public double Height;
    }
}
