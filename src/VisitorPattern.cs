/*
 * Double dispatch over a car's parts: Start waits one second, then hands two visitors to a Car.
 * The Car forwards each visitor to its wheels, body and engine, then visits itself. Each part's
 * Accept calls the Visit overload for its own static type, so a visitor gets a callback per type
 * without type checks. A new part type needs a new overload on the interface and in every visitor.
 */
using System.Collections;
using UnityEngine;

public class VisitorPattern : MonoBehaviour
{
    /// <summary>
    /// Returning IEnumerator makes Unity run Start as a coroutine, so the yield delays both visits
    /// by one second of scaled time.
    /// </summary>
    private IEnumerator Start()
    {
        var car = new Car();

        yield return new WaitForSeconds(1);

        // The print visitor finishes before the do visitor starts, so the log shows all seven
        // "Visiting" lines before the seven action lines.
        car.Accept(new CarElementPrintVisitor());
        car.Accept(new CarElementDoVisitor());
    }

    #region 实体
    /// <summary>
    /// 车元素接口
    /// </summary>
    private interface CarElement
    {
        void Accept(CarElementVisitor visitor);
    }

    /// <summary>
    /// 车元素访问者接口
    /// </summary>
    private interface CarElementVisitor
    {
        void Visit(Wheel wheel);

        void Visit(Engine engine);

        void Visit(Body body);

        void Visit(Car car);
    }

    /// <summary>
    /// 车轮实体
    /// </summary>
    private class Wheel : CarElement
    {
        private string _Name;

        public Wheel(string name)
        {
            _Name = name;
        }

        public string Name { get { return _Name; } }

        public void Accept(CarElementVisitor visitor)
        {
            // Here this has static type Wheel, so the compiler binds Visit(Wheel).
            visitor.Visit(this);
        }
    }

    /// <summary>
    /// 引擎实体类
    /// </summary>
    private class Engine : CarElement
    {
        public void Accept(CarElementVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    /// <summary>
    /// 车身实体类
    /// </summary>
    private class Body : CarElement
    {
        public void Accept(CarElementVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    /// <summary>
    /// 汽车实体类
    /// </summary>
    private class Car : CarElement
    {
        private CarElement[] _Elements;

        public Car()
        {
            _Elements = new CarElement[]
            {
                new Wheel("front left"), new Wheel("front right"),
                new Wheel("back left" ), new Wheel("back right" ),
                new Body(), new Engine()
            };
        }

        public CarElement[] Elements
        {
            // The caller gets a shallow copy, so replacing entries in it leaves the car's own
            // array unchanged, but the part objects are shared.
            get { return _Elements.Clone() as CarElement[]; }
        }

        public void Accept(CarElementVisitor visitor)
        {
            // Visits run in array order: four wheels, then body, then engine, and the car itself
            // comes last.
            foreach (var elem in _Elements) elem.Accept(visitor);
            visitor.Visit(this);
        }
    }

    /// <summary>
    /// 车元素访问者实体类（打印）
    /// </summary>
    private class CarElementPrintVisitor : CarElementVisitor
    {
        public void Visit(Wheel wheel)
        {
            Debug.Log("Visiting " + wheel.Name + " wheel");
        }

        public void Visit(Engine engine)
        {
            Debug.Log("Visiting engine");
        }

        public void Visit(Body body)
        {
            Debug.Log("Visiting body");
        }

        public void Visit(Car car)
        {
            Debug.Log("Visiting car");
        }
    }

    /// <summary>
    /// 车元素访问者实体类（开始干活）
    /// </summary>
    private class CarElementDoVisitor : CarElementVisitor
    {
        public void Visit(Wheel wheel)
        {
            Debug.Log("Kicking my " + wheel.Name + " wheel");
        }

        public void Visit(Engine engine)
        {
            Debug.Log("Starting my engine");
        }

        public void Visit(Body body)
        {
            Debug.Log("Moving my body");
        }

        public void Visit(Car car)
        {
            Debug.Log("Starting my car");
        }
    }
    #endregion
}
