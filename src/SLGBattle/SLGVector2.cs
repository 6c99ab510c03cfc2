/*
 * Provides a serializable 2D float vector for battle logic, with arithmetic operators,
 * interpolation, length, angle and distance helpers, and a shared set of constant vectors.
 * Equality works two ways: the == operator treats two vectors as equal when they are less than
 * kEpsilon apart, while Equals compares each component exactly. Normalize and normalized() turn
 * very short vectors into zero rather than dividing by a tiny length, and Angle, SignedAngle and
 * ClampMagnitude rely on that behaviour. ToVector3 lifts a point into 3D by using y as the depth
 * axis and placing it at ground height.
 */
using System;

using SLGGame.RefData;

namespace SLGBattle
{
    /// <summary>
    /// 二维向量
    /// </summary>
    [Serializable]
    public struct SLGVector2
    {
        /// <summary>
        /// 0向量
        /// </summary>
        private static readonly SLGVector2 zeroVector = new SLGVector2(0f, 0f);
        /// <summary>
        /// 1向量
        /// </summary>
        private static readonly SLGVector2 oneVector = new SLGVector2(1f, 1f);
        /// <summary>
        /// 上向量
        /// </summary>
        private static readonly SLGVector2 upVector = new SLGVector2(0f, 1f);
        /// <summary>
        /// 下向量
        /// </summary>
        private static readonly SLGVector2 downVector = new SLGVector2(0f, -1f);
        /// <summary>
        /// 左向量
        /// </summary>
        private static readonly SLGVector2 leftVector = new SLGVector2(-1f, 0f);
        /// <summary>
        /// 右向量
        /// </summary>
        private static readonly SLGVector2 rightVector = new SLGVector2(1f, 0f);
        /// <summary>
        /// 正无穷向量
        /// </summary>
        private static readonly SLGVector2 positiveInfinityVector = new SLGVector2(float.PositiveInfinity, float.PositiveInfinity);
        /// <summary>
        /// 负无穷向量
        /// </summary>
        private static readonly SLGVector2 negativeInfinityVector = new SLGVector2(float.NegativeInfinity, float.NegativeInfinity);
        /// <summary>
        /// X轴坐标
        /// </summary>
        public float x;
        /// <summary>
        /// Y轴坐标
        /// </summary>
        public float y;
        /// <summary>
        /// 常数，1e-05
        /// </summary>
        public const float kEpsilon = 1E-05f;

        /// <summary>
        /// 设置轴坐标
        /// </summary>
        /// <param name="_v2">INT二维向量</param>
        public SLGVector2(IntVector2 _v2)
        {
            // Builds a float vector from the integer vector's two components.
            this.x = _v2.x;
            this.y = _v2.y;
        }

        /// <summary>
        /// 设置轴坐标
        /// </summary>
        /// <param name="x">X轴坐标</param>
        /// <param name="y">Y轴坐标</param>
        public SLGVector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// 将二维向量转为三维向量
        /// </summary>
        /// <returns>三维向量</returns>
        public SlgVector3 ToVector3()
        {
            // The 2D y goes into the third 3D component, and the middle (height) component is
            // fixed at ground height, so (5, 7) becomes (5, GROUND_HEIGHT, 7).
            return new SlgVector3(x, (float)BattleUtils.GROUND_HEIGHT, y);
        }

        /// <summary>
        /// 设置坐标轴
        /// </summary>
        /// <param name="newX">X轴</param>
        /// <param name="newY">Y轴</param>
        public void Set(float newX, float newY)
        {
            this.x = newX;
            this.y = newY;
        }

        /// <summary>
        /// 向量插值
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        public static SLGVector2 Lerp(SLGVector2 a, SLGVector2 b, float t)
        {
            // Clamping t keeps the result on the segment: with a=(0,0), b=(10,0) and t=1.5, t
            // becomes 1 and the result is (10,0). LerpUnclamped would return (15,0).
            t = SlgMathf.Clamp01(t);
            return new SLGVector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
        }

        /// <summary>
        /// 向量插值2
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        public static SLGVector2 LerpUnclamped(SLGVector2 a, SLGVector2 b, float t)
        {
            // No clamp on t, so a t outside [0,1] extrapolates beyond a or b.
            return new SLGVector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
        }

        /// <summary>
        /// 向目标移动
        /// </summary>
        /// <param name="current"></param>
        /// <param name="target"></param>
        /// <param name="maxDistanceDelta"></param>
        /// <returns></returns>
        public static SLGVector2 MoveTowards(SLGVector2 current, SLGVector2 target, float maxDistanceDelta)
        {
            SLGVector2 vector = target - current;
            float magnitude = vector.magnitude;
            // The zero check stops a divide by zero below when the two points already coincide. A
            // step at least as long as the gap lands exactly on the target.
            if (magnitude <= maxDistanceDelta || magnitude == 0.0f)
            {
                return target;
            }
            // Moves by at most maxDistanceDelta along the unit direction. For example, current
            // (0,0), target (3,4) and delta 2 give length 5, so the result is (3,4)/5*2 = (1.2,
            // 1.6).
            return current + vector / magnitude * maxDistanceDelta;
        }

        /// <summary>
        /// 取最大向量
        /// </summary>
        /// <returns></returns>
        public static SLGVector2 Max(SLGVector2 lhs, SLGVector2 rhs)
        {
            return new SLGVector2(SlgMathf.Max(lhs.x, rhs.x), SlgMathf.Max(lhs.y, rhs.y));
        }

        /// <summary>
        /// 向量尺度和
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static SLGVector2 Scale(SLGVector2 a, SLGVector2 b)
        {
            // Multiplies component by component: (2,3) scaled by (4,5) gives (8,15).
            return new SLGVector2(a.x * b.x, a.y * b.y);
        }

        /// <summary>
        /// 向量尺度和
        /// </summary>
        /// <param name="scale"></param>
        public void Scale(SLGVector2 scale)
        {
            // Modifies this vector in place, component by component. The static Scale returns a
            // new vector instead.
            this.x *= scale.x;
            this.y *= scale.y;
        }

        /// <summary>
        /// 标准向量化
        /// </summary>
        public void Normalize()
        {
            float magnitude = this.magnitude;
            // A vector shorter than 1e-5 becomes zero instead of being divided by a near-zero
            // length. For example, (3,4) becomes (0.6, 0.8).
            if (magnitude > 1E-05f)
                this = this / magnitude;
            else
                this = SLGVector2.zero;
        }

        /// <summary>
        /// 标准向量化
        /// </summary>
        /// <returns></returns>
        public SLGVector2 normalized()
        {
            // Works on a copy, so this vector is left unchanged.
            SLGVector2 vector2 = new SLGVector2(this.x, this.y);
            vector2.Normalize();
            return vector2;
        }

        public override string ToString()
        {
            return string.Format("({0:F1}, {1:F1})", (object)this.x, (object)this.y);
        }

        public string ToString(string format)
        {
            return string.Format("({0}, {1})", (object)this.x.ToString(format), (object)this.y.ToString(format));
        }

        public override int GetHashCode()
        {
            // The << operator binds tighter than ^, so only y's hash is shifted by 2 before the
            // XOR.
            return this.x.GetHashCode() ^ this.y.GetHashCode() << 2;
        }

        public override bool Equals(object other)
        {
            if (!(other is SLGVector2))
                return false;
            SLGVector2 vector2 = (SLGVector2)other;
            // Exact float comparison, unlike the == operator, which accepts a small distance.
            return this.x.Equals(vector2.x) && this.y.Equals(vector2.y);
        }

        public static SLGVector2 Reflect(SLGVector2 inDirection, SLGVector2 inNormal)
        {
            // Reflects inDirection across the line whose normal is inNormal. The result is
            // mirrored correctly only when inNormal has unit length.
            return -2F * SLGVector2.Dot(inNormal, inDirection) * inNormal + inDirection;
        }

        public static float Dot(SLGVector2 lhs, SLGVector2 rhs)
        {
            return lhs.x * rhs.x + lhs.y * rhs.y;
        }

        /// <summary>
        /// 向量大小
        /// </summary>
        /// <returns></returns>
        public float magnitude
        {
            get
            {
                // This property costs a square root. Use sqrMagnitude when you only need to
                // compare lengths.
                return SlgMathf.Sqrt(x * x + y * y);
            }
        }

        /// <summary>
        /// 向量长度平方
        /// </summary>
        /// <returns></returns>
        public float sqrMagnitude
        {
            get
            {
                return this.x * this.x + this.y * this.y;
            }
        }

        /// <summary>
        /// 两向量之间的夹角
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        public static float Angle(SLGVector2 from, SLGVector2 to)
        {
            // Both inputs are normalized first, and the dot product is clamped to [-1,1] because
            // float rounding can push it slightly outside the domain of Acos. The radian result is
            // multiplied by 57.29578 to give degrees in [0,180]. A zero input normalizes to zero,
            // so the dot is 0 and the result is 90.
            return SlgMathf.Acos(SlgMathf.Clamp(SLGVector2.Dot(from.normalized(), to.normalized()), -1f, 1f)) * 57.29578f;
        }

        /// <summary>
        /// 两个归一化后的向量之间的带符号夹角，单位为度
        /// 
        /// 符号正负反应从from向to逆时针([0,180])或顺时针([-180,0])旋转
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        public static float SignedAngle(SLGVector2 from, SLGVector2 to)
        {
            SLGVector2 normalizedFrom = from.normalized();

            SLGVector2 normalizedTo = to.normalized();
            // Gives the unsigned angle, computed the same way as in Angle.
            float angle = SlgMathf.Acos(SlgMathf.Clamp(SLGVector2.Dot(normalizedFrom, normalizedTo), -1f, 1f)) * 57.29578f;
            // This is the z part of the 2D cross product, so it is positive when `to` lies
            // counterclockwise from `from`. For example, from (1,0) to (0,1) gives +1, so the
            // result is +90.
            float sign = SlgMathf.Sign(normalizedFrom.x * normalizedTo.y - normalizedFrom.y * normalizedTo.x);
            return angle * sign;
        }

        /// <summary>
        /// 两点之间的距离
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static float Distance(SLGVector2 a, SLGVector2 b)
        {
            SLGVector2 vector2 = a - b;
            return vector2.magnitude;
        }

        /// <summary>
        /// 两点之间的距离平方
        /// </summary>
        /// <param name="_aX"></param>
        /// <param name="_aY"></param>
        /// <param name="_bX"></param>
        /// <param name="_bY"></param>
        /// <returns></returns>
        public static float Distance(float _aX, float _aY, float _bX, float _bY)
        {
            // Despite the method name, this overload returns the squared distance. For example,
            // points (0,0) and (3,4) give 25, not 5.
            return (_aY - _bY) * (_aY - _bY) + (_aX - _bX) * (_aX - _bX);
        }

        /// <summary>
        ///   <para>Returns a copy of vector with its magnitude clamped to maxLength.</para>
        /// </summary>
        /// <param name="vector"></param>
        /// <param name="maxLength"></param>
        public static SLGVector2 ClampMagnitude(SLGVector2 vector, float maxLength)
        {
            // Comparing squared lengths avoids a square root. For example, (6,8) with maxLength 5
            // has 100 > 25, so the result is (0.6,0.8)*5 = (3,4).
            if (vector.sqrMagnitude > maxLength * maxLength)
                return vector.normalized() * maxLength;
            return vector;
        }

        /// <summary>
        /// 向量长度平方
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static float SqrMagnitude(SLGVector2 a)
        {
            return a.x * a.x + a.y * a.y;
        }

        public float SqrMagnitude()
        {
            return this.x * this.x + this.y * this.y;
        }

        /// <summary>
        /// 取最小的向量
        /// </summary>
        /// <param name="lhs"></param>
        /// <param name="rhs"></param>
        /// <returns></returns>
        public static SLGVector2 Min(SLGVector2 lhs, SLGVector2 rhs)
        {
            return new SLGVector2(SlgMathf.Min(lhs.x, rhs.x), SlgMathf.Min(lhs.y, rhs.y));
        }

        public static SLGVector2 SmoothDamp(SLGVector2 current, SLGVector2 target, ref SLGVector2 currentVelocity, float smoothTime, float maxSpeed, float deltaTime)
        {
            // smoothTime is floored at 0.0001 so that the division by it on the next line stays
            // finite.
            smoothTime = SlgMathf.Max(0.0001f, smoothTime);
            float num = 2f / smoothTime;
            float num2 = num * deltaTime;
            // num3 is a damping factor computed from num2 (which is 2/smoothTime multiplied by
            // deltaTime). It multiplies both the new velocity and the offset still left to target.
            float num3 = 1f / (1f + num2 + 0.48f * num2 * num2 + 0.235f * num2 * num2 * num2);
            SLGVector2 vector = current - target;
            // Keeps the caller's real target, because `target` is overwritten below with a target
            // clamped by maxSpeed.
            SLGVector2 vector2 = target;
            // The offset to the target is capped at maxSpeed*smoothTime, which limits how far away
            // the target can seem in one call.
            float maxLength = maxSpeed * smoothTime;
            vector = SLGVector2.ClampMagnitude(vector, maxLength);
            target = current - vector;
            SLGVector2 vector3 = (currentVelocity + num * vector) * deltaTime;
            currentVelocity = (currentVelocity - num * vector3) * num3;
            SLGVector2 vector4 = target + (vector + vector3) * num3;
            // A positive dot means the new position has moved past the original target, in the
            // direction of travel from current.
            if (Dot(vector2 - current, vector4 - vector2) > 0f)
            {
                // On overshoot the result snaps to the target, and the velocity becomes (target -
                // target)/deltaTime, which is zero.
                vector4 = vector2;
                currentVelocity = (vector4 - vector2) / deltaTime;
            }
            return vector4;
        }

        public static SLGVector2 operator +(SLGVector2 a, SLGVector2 b)
        {
            return new SLGVector2(a.x + b.x, a.y + b.y);
        }

        public static SLGVector2 operator -(SLGVector2 a, SLGVector2 b)
        {
            return new SLGVector2(a.x - b.x, a.y - b.y);
        }

        public static SLGVector2 operator -(SLGVector2 a)
        {
            return new SLGVector2(-a.x, -a.y);
        }

        public static SLGVector2 operator *(SLGVector2 a, float d)
        {
            return new SLGVector2(a.x * d, a.y * d);
        }

        public static SLGVector2 operator *(float d, SLGVector2 a)
        {
            return new SLGVector2(a.x * d, a.y * d);
        }

        public static SLGVector2 operator /(SLGVector2 a, float d)
        {
            return new SLGVector2(a.x / d, a.y / d);
        }

        public static bool operator ==(SLGVector2 lhs, SLGVector2 rhs)
        {
            SLGVector2 vector2 = lhs - rhs;
            // The threshold 9.9999994e-11 equals kEpsilon squared, so two vectors are equal when
            // they are less than 1e-5 apart.
            return vector2.sqrMagnitude < 9.9999994e-11f;
        }

        public static bool operator !=(SLGVector2 lhs, SLGVector2 rhs)
        {
            return !(lhs == rhs);
        }

        public static SLGVector2 zero
        {
            get
            {
                // Because this is a struct, each getter returns a copy, so changing the result
                // never alters the shared static value.
                return SLGVector2.zeroVector;
            }
        }

        public static SLGVector2 one
        {
            get
            {
                return SLGVector2.oneVector;
            }
        }

        public static SLGVector2 up
        {
            get
            {
                return SLGVector2.upVector;
            }
        }

        public static SLGVector2 down
        {
            get
            {
                return SLGVector2.downVector;
            }
        }

        public static SLGVector2 left
        {
            get
            {
                return SLGVector2.leftVector;
            }
        }

        public static SLGVector2 right
        {
            get
            {
                return SLGVector2.rightVector;
            }
        }

        public static SLGVector2 positiveInfinity
        {
            get
            {
                return SLGVector2.positiveInfinityVector;
            }
        }

        public static SLGVector2 negativeInfinity
        {
            get
            {
                return SLGVector2.negativeInfinityVector;
            }
        }

        public float this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return this.x;
                    case 1:
                        return this.y;
                    default:
                        // The getter throws ArgumentException for an index other than 0 or 1,
                        // while the setter throws IndexOutOfRangeException.
                        throw new ArgumentException("Invalid SLGVector2 index!");
                }
            }
            set
            {
                switch (index)
                {
                    case 0:
                        this.x = value;
                        break;
                    case 1:
                        this.y = value;
                        break;
                    default:
                        throw new IndexOutOfRangeException("Invalid SLGVector2 index!");
                }
            }
        }
    }
}
