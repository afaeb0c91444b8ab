using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex;

namespace alleBex
{
    /// <summary>
    /// Immutable wrapper around one host spec identifier. Two instances are equal exactly when
    /// their wrapped identifiers are equal by ForgeTypeId.Equals, so a value built from a
    /// ForgeTypeId matches the catalogue entry for the same identifier. A default instance wraps no
    /// identifier, and so do instances built from null.
    /// </summary>
    public readonly struct ParameterSpec
    {

        #region Contructors
        /// <summary>
        /// Stores the identifier as given, with no null check and no validation against the
        /// catalogue below. Any ForgeTypeId can be wrapped, including spec identifiers that have no
        /// named entry here. The implicit conversion from ForgeTypeId also calls this constructor.
        /// </summary>
        public ParameterSpec(ForgeTypeId forgeType)
        {
            // This is the only field, so equality, hashing and printing all depend on this
            // identifier alone.
            _revitParameterType = forgeType;
        }
        #endregion
        #region Private Properties
        /// <summary>
        /// The catalogue is built once, in declaration order, when the type is first used. Each
        /// entry wraps the ForgeTypeId that the SpecTypeId member returns at that moment. The
        /// public properties return copies of these structs, and every copy carries the same
        /// identifier reference.
        /// </summary>
        static readonly ParameterSpec _mAcceleration = new ParameterSpec(SpecTypeId.Acceleration);
        static readonly ParameterSpec _mAngle = new ParameterSpec(SpecTypeId.Angle);
        static readonly ParameterSpec _mArea = new ParameterSpec(SpecTypeId.Area);
        static readonly ParameterSpec _mAreaForce = new ParameterSpec(SpecTypeId.AreaForce);
        static readonly ParameterSpec _mAreaForcePerLength = new ParameterSpec(SpecTypeId.AreaForcePerLength);
        static readonly ParameterSpec _mBarDiameter = new ParameterSpec(SpecTypeId.BarDiameter);
        static readonly ParameterSpec _mColorTemperature = new ParameterSpec(SpecTypeId.ColorTemperature);
        static readonly ParameterSpec _mCrackWidth = new ParameterSpec(SpecTypeId.CrackWidth);
        static readonly ParameterSpec _mCurrency = new ParameterSpec(SpecTypeId.Currency);
        static readonly ParameterSpec _mDisplacementDeflection = new ParameterSpec(SpecTypeId.DisplacementDeflection);
        static readonly ParameterSpec _mElectricalApparentPower = new ParameterSpec(SpecTypeId.ElectricalApparentPower);
        static readonly ParameterSpec _mElectricalCableTraySize = new ParameterSpec(SpecTypeId.ElectricalCableTraySize);
        static readonly ParameterSpec _mElectricalConduitSize = new ParameterSpec(SpecTypeId.ElectricalConduitSize);
        static readonly ParameterSpec _mElectricalCurrent = new ParameterSpec(SpecTypeId.ElectricalCurrent);
        static readonly ParameterSpec _mElectricalDemandFactor = new ParameterSpec(SpecTypeId.ElectricalDemandFactor);
        static readonly ParameterSpec _mElectricalEfficacy = new ParameterSpec(SpecTypeId.ElectricalEfficacy);
        static readonly ParameterSpec _mElectricalFrequency = new ParameterSpec(SpecTypeId.ElectricalFrequency);
        static readonly ParameterSpec _mElectricalIlluminance = new ParameterSpec(SpecTypeId.ElectricalIlluminance);
        static readonly ParameterSpec _mElectricalLuminance = new ParameterSpec(SpecTypeId.ElectricalLuminance);
        static readonly ParameterSpec _mElectricalLuminousFlux = new ParameterSpec(SpecTypeId.ElectricalLuminousFlux);
        static readonly ParameterSpec _mElectricalLuminousIntensity = new ParameterSpec(SpecTypeId.ElectricalLuminousIntensity);
        static readonly ParameterSpec _mElectricalPotential = new ParameterSpec(SpecTypeId.ElectricalPotential);
        static readonly ParameterSpec _mElectricalPower = new ParameterSpec(SpecTypeId.ElectricalPower);
        static readonly ParameterSpec _mElectricalPowerDensity = new ParameterSpec(SpecTypeId.ElectricalPowerDensity);
        static readonly ParameterSpec _mElectricalResistivity = new ParameterSpec(SpecTypeId.ElectricalResistivity);
        static readonly ParameterSpec _mElectricalTemperature = new ParameterSpec(SpecTypeId.ElectricalTemperature);
        static readonly ParameterSpec _mElectricalTemperatureDifference = new ParameterSpec(SpecTypeId.ElectricalTemperatureDifference);
        static readonly ParameterSpec _mElectricalWattage = new ParameterSpec(SpecTypeId.ElectricalWattage);
        static readonly ParameterSpec _mEnergy = new ParameterSpec(SpecTypeId.Energy);
        static readonly ParameterSpec _mForce = new ParameterSpec(SpecTypeId.Force);
        static readonly ParameterSpec _mForceLengthPerAngle = new ParameterSpec(SpecTypeId.ForceLengthPerAngle);
        static readonly ParameterSpec _mForcePerLength = new ParameterSpec(SpecTypeId.ForcePerLength);
        static readonly ParameterSpec _mHvacAirflow = new ParameterSpec(SpecTypeId.HvacAirflow);
        static readonly ParameterSpec _mHvacAirflowDensity = new ParameterSpec(SpecTypeId.HvacAirflowDensity);
        static readonly ParameterSpec _mHvacAirflowDividedByCoolingLoad = new ParameterSpec(SpecTypeId.HvacAirflowDividedByCoolingLoad);
        static readonly ParameterSpec _mHvacAirflowDividedByVolume = new ParameterSpec(SpecTypeId.HvacAirflowDividedByVolume);
        static readonly ParameterSpec _mHvacAreaDividedByCoolingLoad = new ParameterSpec(SpecTypeId.HvacAreaDividedByCoolingLoad);
        static readonly ParameterSpec _mHvacAreaDividedByHeatingLoad = new ParameterSpec(SpecTypeId.HvacAreaDividedByHeatingLoad);
        static readonly ParameterSpec _mHvacCoefficientOfHeatTransfer = new ParameterSpec(SpecTypeId.HvacCoefficientOfHeatTransfer);
        static readonly ParameterSpec _mHvacCoolingLoad = new ParameterSpec(SpecTypeId.HvacCoolingLoad);
        static readonly ParameterSpec _mHvacCoolingLoadDividedByArea = new ParameterSpec(SpecTypeId.HvacCoolingLoadDividedByArea);
        static readonly ParameterSpec _mHvacCoolingLoadDividedByVolume = new ParameterSpec(SpecTypeId.HvacCoolingLoadDividedByVolume);
        static readonly ParameterSpec _mHvacCrossSection = new ParameterSpec(SpecTypeId.HvacCrossSection);
        static readonly ParameterSpec _mHvacDensity = new ParameterSpec(SpecTypeId.HvacDensity);
        static readonly ParameterSpec _mHvacDuctInsulationThickness = new ParameterSpec(SpecTypeId.HvacDuctInsulationThickness);
        static readonly ParameterSpec _mHvacDuctLiningThickness = new ParameterSpec(SpecTypeId.HvacDuctLiningThickness);
        static readonly ParameterSpec _mHvacDuctSize = new ParameterSpec(SpecTypeId.HvacDuctSize);
        static readonly ParameterSpec _mHvacEnergy = new ParameterSpec(SpecTypeId.HvacEnergy);
        static readonly ParameterSpec _mHvacFactor = new ParameterSpec(SpecTypeId.HvacFactor);
        static readonly ParameterSpec _mHvacFriction = new ParameterSpec(SpecTypeId.HvacFriction);
        static readonly ParameterSpec _mHvacHeatGain = new ParameterSpec(SpecTypeId.HvacHeatGain);
        static readonly ParameterSpec _mHvacHeatingLoad = new ParameterSpec(SpecTypeId.HvacHeatingLoad);
        static readonly ParameterSpec _mHvacHeatingLoadDividedByArea = new ParameterSpec(SpecTypeId.HvacHeatingLoadDividedByArea);
        static readonly ParameterSpec _mHvacHeatingLoadDividedByVolume = new ParameterSpec(SpecTypeId.HvacHeatingLoadDividedByVolume);
        static readonly ParameterSpec _mHvacPermeability = new ParameterSpec(SpecTypeId.HvacPermeability);
        static readonly ParameterSpec _mHvacPower = new ParameterSpec(SpecTypeId.HvacPower);
        static readonly ParameterSpec _mHvacPowerDensity = new ParameterSpec(SpecTypeId.HvacPowerDensity);
        static readonly ParameterSpec _mHvacPressure = new ParameterSpec(SpecTypeId.HvacPressure);
        static readonly ParameterSpec _mHvacRoughness = new ParameterSpec(SpecTypeId.HvacRoughness);
        static readonly ParameterSpec _mHvacSlope = new ParameterSpec(SpecTypeId.HvacSlope);
        static readonly ParameterSpec _mHvacSpecificHeat = new ParameterSpec(SpecTypeId.HvacSpecificHeat);
        static readonly ParameterSpec _mHvacSpecificHeatOfVaporization = new ParameterSpec(SpecTypeId.HvacSpecificHeatOfVaporization);
        static readonly ParameterSpec _mHvacTemperature = new ParameterSpec(SpecTypeId.HvacTemperature);
        static readonly ParameterSpec _mHvacTemperatureDifference = new ParameterSpec(SpecTypeId.HvacTemperatureDifference);
        static readonly ParameterSpec _mHvacThermalConductivity = new ParameterSpec(SpecTypeId.HvacThermalConductivity);
        static readonly ParameterSpec _mHvacThermalMass = new ParameterSpec(SpecTypeId.HvacThermalMass);
        static readonly ParameterSpec _mHvacThermalResistance = new ParameterSpec(SpecTypeId.HvacThermalResistance);
        static readonly ParameterSpec _mHvacVelocity = new ParameterSpec(SpecTypeId.HvacVelocity);
        static readonly ParameterSpec _mHvacViscosity = new ParameterSpec(SpecTypeId.HvacViscosity);
        /// <summary>
        /// Image, LoadClassification and Material come from the nested SpecTypeId.Reference group,
        /// not from the measurable specs. A new reference-type entry must be taken from that group
        /// too.
        /// </summary>
        static readonly ParameterSpec _mImage = new ParameterSpec(SpecTypeId.Reference.Image);
        /// <summary>
        /// Integer and NumberOfPoles come from the nested SpecTypeId.Int group.
        /// </summary>
        static readonly ParameterSpec _mInteger = new ParameterSpec(SpecTypeId.Int.Integer);
        static readonly ParameterSpec _mLength = new ParameterSpec(SpecTypeId.Length);
        static readonly ParameterSpec _mLinearForce = new ParameterSpec(SpecTypeId.LinearForce);
        static readonly ParameterSpec _mLinearForceLengthPerAngle = new ParameterSpec(SpecTypeId.LinearForceLengthPerAngle);
        static readonly ParameterSpec _mLinearForcePerLength = new ParameterSpec(SpecTypeId.LinearForcePerLength);
        static readonly ParameterSpec _mLinearMoment = new ParameterSpec(SpecTypeId.LinearMoment);
        static readonly ParameterSpec _mLoadClassification = new ParameterSpec(SpecTypeId.Reference.LoadClassification);
        static readonly ParameterSpec _mMass = new ParameterSpec(SpecTypeId.Mass);
        static readonly ParameterSpec _mMassDensity = new ParameterSpec(SpecTypeId.MassDensity);
        static readonly ParameterSpec _mMassPerUnitArea = new ParameterSpec(SpecTypeId.MassPerUnitArea);
        static readonly ParameterSpec _mMassPerUnitLength = new ParameterSpec(SpecTypeId.MassPerUnitLength);
        static readonly ParameterSpec _mMaterial = new ParameterSpec(SpecTypeId.Reference.Material);
        static readonly ParameterSpec _mMoment = new ParameterSpec(SpecTypeId.Moment);
        static readonly ParameterSpec _mMomentOfInertia = new ParameterSpec(SpecTypeId.MomentOfInertia);
        /// <summary>
        /// MultilineText, Text and Url come from the nested SpecTypeId.String group. They are not
        /// measurable specs.
        /// </summary>
        static readonly ParameterSpec _mMultilineText = new ParameterSpec(SpecTypeId.String.MultilineText);
        static readonly ParameterSpec _mNumber = new ParameterSpec(SpecTypeId.Number);
        static readonly ParameterSpec _mNumberOfPoles = new ParameterSpec(SpecTypeId.Int.NumberOfPoles);
        static readonly ParameterSpec _mPeriod = new ParameterSpec(SpecTypeId.Period);
        static readonly ParameterSpec _mPipeDimension = new ParameterSpec(SpecTypeId.PipeDimension);
        static readonly ParameterSpec _mPipeInsulationThickness = new ParameterSpec(SpecTypeId.PipeInsulationThickness);
        static readonly ParameterSpec _mPipeMass = new ParameterSpec(SpecTypeId.PipeMass);
        static readonly ParameterSpec _mPipeMassPerUnitLength = new ParameterSpec(SpecTypeId.PipeMassPerUnitLength);
        static readonly ParameterSpec _mPipeSize = new ParameterSpec(SpecTypeId.PipeSize);
        static readonly ParameterSpec _mPipingDensity = new ParameterSpec(SpecTypeId.PipingDensity);
        static readonly ParameterSpec _mPipingFlow = new ParameterSpec(SpecTypeId.PipingFlow);
        static readonly ParameterSpec _mPipingFriction = new ParameterSpec(SpecTypeId.PipingFriction);
        static readonly ParameterSpec _mPipingPressure = new ParameterSpec(SpecTypeId.PipingPressure);
        static readonly ParameterSpec _mPipingRoughness = new ParameterSpec(SpecTypeId.PipingRoughness);
        static readonly ParameterSpec _mPipingSlope = new ParameterSpec(SpecTypeId.PipingSlope);
        static readonly ParameterSpec _mPipingTemperature = new ParameterSpec(SpecTypeId.PipingTemperature);
        static readonly ParameterSpec _mPipingTemperatureDifference = new ParameterSpec(SpecTypeId.PipingTemperatureDifference);
        static readonly ParameterSpec _mPipingVelocity = new ParameterSpec(SpecTypeId.PipingVelocity);
        static readonly ParameterSpec _mPipingViscosity = new ParameterSpec(SpecTypeId.PipingViscosity);
        static readonly ParameterSpec _mPipingVolume = new ParameterSpec(SpecTypeId.PipingVolume);
        static readonly ParameterSpec _mPulsation = new ParameterSpec(SpecTypeId.Pulsation);
        static readonly ParameterSpec _mReinforcementArea = new ParameterSpec(SpecTypeId.ReinforcementArea);
        static readonly ParameterSpec _mReinforcementAreaPerUnitLength = new ParameterSpec(SpecTypeId.ReinforcementAreaPerUnitLength);
        static readonly ParameterSpec _mReinforcementCover = new ParameterSpec(SpecTypeId.ReinforcementCover);
        static readonly ParameterSpec _mReinforcementLength = new ParameterSpec(SpecTypeId.ReinforcementLength);
        static readonly ParameterSpec _mReinforcementSpacing = new ParameterSpec(SpecTypeId.ReinforcementSpacing);
        static readonly ParameterSpec _mReinforcementVolume = new ParameterSpec(SpecTypeId.ReinforcementVolume);
        static readonly ParameterSpec _mRotation = new ParameterSpec(SpecTypeId.Rotation);
        static readonly ParameterSpec _mSectionArea = new ParameterSpec(SpecTypeId.SectionArea);
        static readonly ParameterSpec _mSectionDimension = new ParameterSpec(SpecTypeId.SectionDimension);
        static readonly ParameterSpec _mSectionModulus = new ParameterSpec(SpecTypeId.SectionModulus);
        static readonly ParameterSpec _mSectionProperty = new ParameterSpec(SpecTypeId.SectionProperty);
        static readonly ParameterSpec _mSlope = new ParameterSpec(SpecTypeId.Slope);
        static readonly ParameterSpec _mSpeed = new ParameterSpec(SpecTypeId.Speed);
        static readonly ParameterSpec _mStress = new ParameterSpec(SpecTypeId.Stress);
        static readonly ParameterSpec _mStructuralFrequency = new ParameterSpec(SpecTypeId.StructuralFrequency);
        static readonly ParameterSpec _mStructuralVelocity = new ParameterSpec(SpecTypeId.StructuralVelocity);
        static readonly ParameterSpec _mSurfaceArea = new ParameterSpec(SpecTypeId.SurfaceArea);
        static readonly ParameterSpec _mText = new ParameterSpec(SpecTypeId.String.Text);
        static readonly ParameterSpec _mThermalExpansion = new ParameterSpec(SpecTypeId.ThermalExpansion);
        static readonly ParameterSpec _mTimeInterval = new ParameterSpec(SpecTypeId.TimeInterval);
        static readonly ParameterSpec _mUnitWeight = new ParameterSpec(SpecTypeId.UnitWeight);
        static readonly ParameterSpec _mUrl = new ParameterSpec(SpecTypeId.String.Url);
        static readonly ParameterSpec _mVolume = new ParameterSpec(SpecTypeId.Volume);
        static readonly ParameterSpec _mWarpingConstant = new ParameterSpec(SpecTypeId.WarpingConstant);
        static readonly ParameterSpec _mWeight = new ParameterSpec(SpecTypeId.Weight);
        static readonly ParameterSpec _mWeightPerUnitLength = new ParameterSpec(SpecTypeId.WeightPerUnitLength);
        static readonly ParameterSpec _mWireSize = new ParameterSpec(SpecTypeId.WireSize);
        /// <summary>
        /// YesNo comes from the nested SpecTypeId.Boolean group. It is the last catalogue field, so
        /// it is initialised last.
        /// </summary>
        static readonly ParameterSpec _mYesNo = new ParameterSpec(SpecTypeId.Boolean.YesNo);
        #endregion
        #region Private Fields
        /// <summary>
        /// Readonly in a readonly struct, so an instance never changes which identifier it wraps
        /// after construction.
        /// </summary>
        readonly ForgeTypeId _revitParameterType;
        #endregion
        #region Implicit Operators
        /// <summary>
        /// Implicit operator for casting ForgeTypeId to DataTypes
        /// </summary>
        /// <param name="forgeType"></param>
        public static implicit operator ParameterSpec(ForgeTypeId forgeType) => new ParameterSpec(forgeType);
        /// <summary>
        /// Implicit operator for casting DataTypes to ForgeTypeId
        /// </summary>
        /// <param name="dataTypes"></param>
        public static implicit operator ForgeTypeId(ParameterSpec dataTypes) => dataTypes._revitParameterType;
        #endregion
        #region Public Fields
        /// <summary>
        /// Returns the same reference that was stored. This is the value the implicit conversion to
        /// ForgeTypeId also yields.
        /// </summary>
        public ForgeTypeId RevitParameterType => _revitParameterType;
        #endregion
        #region Public Properties
        ///<summary>
        /// Stores a value of type Acceleration
        ///</summary>
        public static ParameterSpec Acceleration => _mAcceleration;
        /// <summary>
        /// Stores a value of type Angle
        /// </summary>
        public static ParameterSpec Angle => _mAngle;
        /// <summary>
        /// Stores a value of type Area
        /// </summary>
        public static ParameterSpec Area => _mArea;
        /// <summary>
        /// Stores a value of type AreaForce
        /// </summary>
        public static ParameterSpec AreaForce => _mAreaForce;
        /// <summary>
        /// Stores a value of type AreaForcePerLength
        /// </summary>
        public static ParameterSpec AreaForcePerLength => _mAreaForcePerLength;
        /// <summary>
        /// Stores a value of type BarDiameter
        /// </summary> 
        public static ParameterSpec BarDiameter => _mBarDiameter;
        /// <summary>
        /// Stores a value of type ColorTemperature
        /// </summary>
        public static ParameterSpec ColorTemperature => _mColorTemperature;
        /// <summary>
        /// Stores a value of type CrackWidth
        /// </summary>
        public static ParameterSpec CrackWidth => _mCrackWidth;
        /// <summary>
        /// Stores a value of type Currency
        /// </summary>
        public static ParameterSpec Currency => _mCurrency;
        /// <summary>
        /// Stores a value of type DisplacementDeflection
        /// </summary>
        public static ParameterSpec DisplacementDeflection => _mDisplacementDeflection;
        /// <summary>
        /// Stores a value of type ElectricalApparentPower
        /// </summary>
        public static ParameterSpec ElectricalApparentPower => _mElectricalApparentPower;
        /// <summary>
        /// Stores a value of type ElectricalCableTraySize
        /// </summary>
        public static ParameterSpec ElectricalCableTraySize => _mElectricalCableTraySize;
        /// <summary>
        /// Stores a value of type ElectricalConduitSize
        /// </summary>
        public static ParameterSpec ElectricalConduitSize => _mElectricalConduitSize;
        /// <summary>
        /// Stores a value of type ElectricalCurrent
        /// </summary>
        public static ParameterSpec ElectricalCurrent => _mElectricalCurrent;
        /// <summary>
        /// Stores a value of type ElectricalDemandFactor
        /// </summary>
        public static ParameterSpec ElectricalDemandFactor => _mElectricalDemandFactor;
        /// <summary>
        /// Stores a value of type ElectricalEfficacy
        /// </summary>
        public static ParameterSpec ElectricalEfficacy => _mElectricalEfficacy;
        /// <summary>
        /// Stores a value of type ElectricalFrequency
        /// </summary>
        public static ParameterSpec ElectricalFrequency => _mElectricalFrequency;
        /// <summary>
        /// Stores a value of type ElectricalIlluminance
        /// </summary>
        public static ParameterSpec ElectricalIlluminance => _mElectricalIlluminance;
        /// <summary>
        /// Stores a value of type ElectricalLuminance
        /// </summary>
        public static ParameterSpec ElectricalLuminance => _mElectricalLuminance;
        /// <summary>
        /// Stores a value of type ElectricalLuminousFlux
        /// </summary>
        public static ParameterSpec ElectricalLuminousFlux => _mElectricalLuminousFlux;
        /// <summary>
        /// Stores a value of type ElectricalLuminousIntensity
        /// </summary>
        public static ParameterSpec ElectricalLuminousIntensity => _mElectricalLuminousIntensity;
        /// <summary>
        /// Stores a value of type ElectricalPotential
        /// </summary>
        public static ParameterSpec ElectricalPotential => _mElectricalPotential;
        /// <summary>
        /// Stores a value of type ElectricalPower
        /// </summary>
        public static ParameterSpec ElectricalPower => _mElectricalPower;
        /// <summary>
        /// Stores a value of type ElectricalPowerDensity
        /// </summary>
        public static ParameterSpec ElectricalPowerDensity => _mElectricalPowerDensity;
        /// <summary>
        /// Stores a value of type ElectricalResistivity
        /// </summary>
        public static ParameterSpec ElectricalResistivity => _mElectricalResistivity;
        /// <summary>
        /// Stores a value of type ElectricalTemperature
        /// </summary>
        public static ParameterSpec ElectricalTemperature => _mElectricalTemperature;
        /// <summary>
        /// Stores a value of type ElectricalTemperatureDifference
        /// </summary>
        public static ParameterSpec ElectricalTemperatureDifference => _mElectricalTemperatureDifference;
        /// <summary>
        /// Stores a value of type ElectricalWattage
        /// </summary>
        public static ParameterSpec ElectricalWattage => _mElectricalWattage;
        /// <summary>
        /// Stores a value of type Energy
        /// </summary>
        public static ParameterSpec Energy => _mEnergy;
        /// <summary>
        /// Stores a value of type Force
        /// </summary>
        public static ParameterSpec Force => _mForce;
        /// <summary>
        /// Stores a value of type ForceLengthPerAngle
        /// </summary>
        public static ParameterSpec ForceLengthPerAngle => _mForceLengthPerAngle;
        /// <summary>
        /// Stores a value of type ForcePerLength
        /// </summary>
        public static ParameterSpec ForcePerLength => _mForcePerLength;
        /// <summary>
        /// Stores a value of type HVACAirflow
        /// </summary>
        public static ParameterSpec HVACAirflow => _mHvacAirflow;
        /// <summary>
        /// Stores a value of type HVACAirflowDensity
        /// </summary>
        public static ParameterSpec HVACAirflowDensity => _mHvacAirflowDensity;
        /// <summary>
        /// Stores a value of type HVACAirflowDividedByCoolingLoad
        /// </summary>
        public static ParameterSpec HVACAirflowDividedByCoolingLoad => _mHvacAirflowDividedByCoolingLoad;
        /// <summary>
        /// Stores a value of type HVACAirflowDividedByVolume
        /// </summary>
        public static ParameterSpec HVACAirflowDividedByVolume => _mHvacAirflowDividedByVolume;
        /// <summary>
        /// Stores a value of type HVACAreaDividedByCoolingLoad
        /// </summary>
        public static ParameterSpec HVACAreaDividedByCoolingLoad => _mHvacAreaDividedByCoolingLoad;
        /// <summary>
        /// Stores a value of type HVACAreaDividedByHeatingLoad
        /// </summary>
        public static ParameterSpec HVACAreaDividedByHeatingLoad => _mHvacAreaDividedByHeatingLoad;
        /// <summary>
        /// Stores a value of type HVACCoefficientOfHeatTransfer
        /// </summary>
        public static ParameterSpec HVACCoefficientOfHeatTransfer => _mHvacCoefficientOfHeatTransfer;
        /// <summary>
        /// Stores a value of type HVACCoolingLoad
        /// </summary>
        public static ParameterSpec HVACCoolingLoad => _mHvacCoolingLoad;
        /// <summary>
        /// Stores a value of type HVACCoolingLoadDividedByArea
        /// </summary>
        public static ParameterSpec HVACCoolingLoadDividedByArea => _mHvacCoolingLoadDividedByArea;
        /// <summary>
        /// Stores a value of type HVACCoolingLoadDividedByVolume
        /// </summary>
        public static ParameterSpec HVACCoolingLoadDividedByVolume => _mHvacCoolingLoadDividedByVolume;
        /// <summary>
        /// Stores a value of type HVACCrossSection
        /// </summary>
        public static ParameterSpec HVACCrossSection => _mHvacCrossSection;
        /// <summary>
        /// Stores a value of type HVACDensity
        /// </summary>
        public static ParameterSpec HVACDensity => _mHvacDensity;
        /// <summary>
        /// Stores a value of type HVACDuctInsulationThickness
        /// </summary>
        public static ParameterSpec HVACDuctInsulationThickness => _mHvacDuctInsulationThickness;
        /// <summary>
        /// Stores a value of type HVACDuctLiningThickness
        /// </summary>
        public static ParameterSpec HVACDuctLiningThickness => _mHvacDuctLiningThickness;
        /// <summary>
        /// Stores a value of type HVACDuctSize
        /// </summary>
        public static ParameterSpec HVACDuctSize => _mHvacDuctSize;
        /// <summary>
        /// Stores a value of type HVACEnergy
        /// </summary>
        public static ParameterSpec HVACEnergy => _mHvacEnergy;
        /// <summary>
        /// Stores a value of type HVACFactor
        /// </summary>
        public static ParameterSpec HVACFactor => _mHvacFactor;
        /// <summary>
        /// Stores a value of type HVACFriction
        /// </summary>
        public static ParameterSpec HVACFriction => _mHvacFriction;
        /// <summary>
        /// Stores a value of type HVACHeatGain
        /// </summary>
        public static ParameterSpec HVACHeatGain => _mHvacHeatGain;
        /// <summary>
        /// Stores a value of type HVACHeatingLoad
        /// </summary>
        public static ParameterSpec HVACHeatingLoad => _mHvacHeatingLoad;
        /// <summary>
        /// Stores a value of type HVACHeatingLoadDividedByArea
        /// </summary>
        public static ParameterSpec HVACHeatingLoadDividedByArea => _mHvacHeatingLoadDividedByArea;
        /// <summary>
        /// Stores a value of type HVACHeatingLoadDividedByVolume
        /// </summary>
        public static ParameterSpec HVACHeatingLoadDividedByVolume => _mHvacHeatingLoadDividedByVolume;
        /// <summary>
        /// Stores a value of type HVACPermeability
        /// </summary>
        public static ParameterSpec HVACPermeability => _mHvacPermeability;
        /// <summary>
        /// Stores a value of type HVACPower
        /// </summary>
        public static ParameterSpec HVACPower => _mHvacPower;
        /// <summary>
        /// Stores a value of type HVACPowerDensity
        /// </summary>
        public static ParameterSpec HVACPowerDensity => _mHvacPowerDensity;
        /// <summary>
        /// Stores a value of type HVACPressure
        /// </summary>
        public static ParameterSpec HVACPressure => _mHvacPressure;
        /// <summary>
        /// Stores a value of type HVACRoughness
        /// </summary>
        public static ParameterSpec HVACRoughness => _mHvacRoughness;
        /// <summary>
        /// Stores a value of type HVACSlope
        /// </summary>
        public static ParameterSpec HVACSlope => _mHvacSlope;
        /// <summary>
        /// Stores a value of type HVACSpecificHeat
        /// </summary>
        public static ParameterSpec HVACSpecificHeat => _mHvacSpecificHeat;
        /// <summary>
        /// Stores a value of type HVACSpecificHeatOfVaporization
        /// </summary>
        public static ParameterSpec HVACSpecificHeatOfVaporization => _mHvacSpecificHeatOfVaporization;
        /// <summary>
        /// Stores a value of type HVACTemperature
        /// </summary>
        public static ParameterSpec HVACTemperature => _mHvacTemperature;
        /// <summary>
        /// Stores a value of type HVACTemperatureDifference
        /// </summary>
        public static ParameterSpec HVACTemperatureDifference => _mHvacTemperatureDifference;
        /// <summary>
        /// Stores a value of type HVACThermalConductivity
        /// </summary>
        public static ParameterSpec HVACThermalConductivity => _mHvacThermalConductivity;
        /// <summary>
        /// Stores a value of type HVACThermalMass
        /// </summary>
        public static ParameterSpec HVACThermalMass => _mHvacThermalMass;
        /// <summary>
        /// Stores a value of type HVACThermalResistance
        /// </summary>
        public static ParameterSpec HVACThermalResistance => _mHvacThermalResistance;
        /// <summary>
        /// Stores a value of type HVACVelocity
        /// </summary>
        public static ParameterSpec HVACVelocity => _mHvacVelocity;
        /// <summary>
        /// Stores a value of type HVACViscosity
        /// </summary>
        public static ParameterSpec HVACViscosity => _mHvacViscosity;
        /// <summary>
        /// Stores a value of type Image
        /// </summary>
        public static ParameterSpec Image => _mImage;
        /// <summary>
        /// Stores a value of type Integer
        /// </summary>
        public static ParameterSpec Integer => _mInteger;
        /// <summary>
        /// Stores a value of type Length
        /// </summary>
        public static ParameterSpec Length => _mLength;
        /// <summary>
        /// Stores a value of type LinearForce
        /// </summary>
        public static ParameterSpec LinearForce => _mLinearForce;
        /// <summary>
        /// Stores a value of type LinearForceLengthPerAngle
        /// </summary>
        public static ParameterSpec LinearForceLengthPerAngle => _mLinearForceLengthPerAngle;
        /// <summary>
        /// Stores a value of type LinearForcePerLength
        /// </summary>
        public static ParameterSpec LinearForcePerLength => _mLinearForcePerLength;
        /// <summary>
        /// Stores a value of type LinearMoment
        /// </summary>
        public static ParameterSpec LinearMoment => _mLinearMoment;
        /// <summary>
        /// Stores a value of type LoadClassification
        /// </summary>
        public static ParameterSpec LoadClassification => _mLoadClassification;
        /// <summary>
        /// Stores a value of type Mass
        /// </summary>
        public static ParameterSpec Mass => _mMass;
        /// <summary>
        /// Stores a value of type MassDensity
        /// </summary>
        public static ParameterSpec MassDensity => _mMassDensity;
        /// <summary>
        /// Stores a value of type MassPerUnitArea
        /// </summary>
        public static ParameterSpec MassPerUnitArea => _mMassPerUnitArea;
        /// <summary>
        /// Stores a value of type MassPerUnitLength
        /// </summary>
        public static ParameterSpec MassPerUnitLength => _mMassPerUnitLength;
        /// <summary>
        /// Stores a value of type Material
        /// </summary>
        public static ParameterSpec Material => _mMaterial;
        /// <summary>
        /// Stores a value of type Moment
        /// </summary>
        public static ParameterSpec Moment => _mMoment;
        /// <summary>
        /// Stores a value of type MomentOfInertia
        /// </summary>
        public static ParameterSpec MomentOfInertia => _mMomentOfInertia;
        /// <summary>
        /// Stores a value of type MultilineText
        /// </summary>
        public static ParameterSpec MultilineText => _mMultilineText;
        /// <summary>
        /// Stores a value of type Number
        /// </summary>
        public static ParameterSpec Number => _mNumber;
        /// <summary>
        /// Stores a value of type NumberOfPoles
        /// </summary>
        public static ParameterSpec NumberOfPoles => _mNumberOfPoles;
        /// <summary>
        /// Stores a value of type Period
        /// </summary>
        public static ParameterSpec Period => _mPeriod;
        /// <summary>
        /// Stores a value of type PipeDimension
        /// </summary>
        public static ParameterSpec PipeDimension => _mPipeDimension;
        /// <summary>
        /// Stores a value of type PipeInsulationThickness
        /// </summary>
        public static ParameterSpec PipeInsulationThickness => _mPipeInsulationThickness;
        /// <summary>
        /// Stores a value of type PipeMass
        /// </summary>
        public static ParameterSpec PipeMass => _mPipeMass;
        /// <summary>
        /// Stores a value of type PipeMassPerUnitLength
        /// </summary>
        public static ParameterSpec PipeMassPerUnitLength => _mPipeMassPerUnitLength;
        /// <summary>
        /// Stores a value of type PipeSize
        /// </summary>
        public static ParameterSpec PipeSize => _mPipeSize;
        /// <summary>
        /// Stores a value of type PipingDensity
        /// </summary>
        public static ParameterSpec PipingDensity => _mPipingDensity;
        /// <summary>
        /// Stores a value of type PipingFlow
        /// </summary>
        public static ParameterSpec PipingFlow => _mPipingFlow;
        /// <summary>
        /// Stores a value of type PipingFriction
        /// </summary>
        public static ParameterSpec PipingFriction => _mPipingFriction;
        /// <summary>
        /// Stores a value of type PipingPressure
        /// </summary>
        public static ParameterSpec PipingPressure => _mPipingPressure;
        /// <summary>
        /// Stores a value of type PipingRoughness
        /// </summary>
        public static ParameterSpec PipingRoughness => _mPipingRoughness;
        /// <summary>
        /// Stores a value of type PipingSlope
        /// </summary>
        public static ParameterSpec PipingSlope => _mPipingSlope;
        /// <summary>
        /// Stores a value of type PipingTemperature
        /// </summary>
        public static ParameterSpec PipingTemperature => _mPipingTemperature;
        /// <summary>
        /// Stores a value of type PipingTemperatureDifference
        /// </summary>
        public static ParameterSpec PipingTemperatureDifference => _mPipingTemperatureDifference;
        /// <summary>
        /// Stores a value of type PipingVelocity
        /// </summary>
        public static ParameterSpec PipingVelocity => _mPipingVelocity;
        /// <summary>
        /// Stores a value of type PipingViscosity
        /// </summary>
        public static ParameterSpec PipingViscosity => _mPipingViscosity;
        /// <summary>
        /// Stores a value of type PipingVolume
        /// </summary>
        public static ParameterSpec PipingVolume => _mPipingVolume;
        /// <summary>
        /// Stores a value of type Pulsation
        /// </summary>
        public static ParameterSpec Pulsation => _mPulsation;
        /// <summary>
        /// Stores a value of type ReinforcementArea
        /// </summary>
        public static ParameterSpec ReinforcementArea => _mReinforcementArea;
        /// <summary>
        /// Stores a value of type ReinforcementAreaPerUnitLength
        /// </summary>
        public static ParameterSpec ReinforcementAreaPerUnitLength => _mReinforcementAreaPerUnitLength;
        /// <summary>
        /// Stores a value of type ReinforcementCover
        /// </summary>
        public static ParameterSpec ReinforcementCover => _mReinforcementCover;
        /// <summary>
        /// Stores a value of type ReinforcementLength
        /// </summary>
        public static ParameterSpec ReinforcementLength => _mReinforcementLength;
        /// <summary>
        /// Stores a value of type ReinforcementSpacing
        /// </summary>
        public static ParameterSpec ReinforcementSpacing => _mReinforcementSpacing;
        /// <summary>
        /// Stores a value of type ReinforcementVolume
        /// </summary>
        public static ParameterSpec ReinforcementVolume => _mReinforcementVolume;
        /// <summary>
        /// Stores a value of type Rotation
        /// </summary>
        public static ParameterSpec Rotation => _mRotation;
        /// <summary>
        /// Stores a value of type SectionArea
        /// </summary>
        public static ParameterSpec SectionArea => _mSectionArea;
        /// <summary>
        /// Stores a value of type SectionDimension
        /// </summary>
        public static ParameterSpec SectionDimension => _mSectionDimension;
        /// <summary>
        /// Stores a value of type SectionModulus
        /// </summary>
        public static ParameterSpec SectionModulus => _mSectionModulus;
        /// <summary>
        /// Stores a value of type SectionProperty
        /// </summary>
        public static ParameterSpec SectionProperty => _mSectionProperty;
        /// <summary>
        /// Stores a value of type Slope
        /// </summary>
        public static ParameterSpec Slope => _mSlope;
        /// <summary>
        /// Stores a value of type Speed
        /// </summary>
        public static ParameterSpec Speed => _mSpeed;
        /// <summary>
        /// Stores a value of type Stress
        /// </summary>
        public static ParameterSpec Stress => _mStress;
        /// <summary>
        /// Stores a value of type StructuralFrequency
        /// </summary>
        public static ParameterSpec StructuralFrequency => _mStructuralFrequency;
        /// <summary>
        /// Stores a value of type StructuralVelocity
        /// </summary>
        public static ParameterSpec StructuralVelocity => _mStructuralVelocity;
        /// <summary>
        /// Stores a value of type SurfaceArea
        /// </summary>
        public static ParameterSpec SurfaceArea => _mSurfaceArea;
        /// <summary>
        /// Stores a value of type Text
        /// </summary>
        public static ParameterSpec Text => _mText;
        /// <summary>
        /// Stores a value of type ThermalExpansion
        /// </summary>
        public static ParameterSpec ThermalExpansion => _mThermalExpansion;
        /// <summary>
        /// Stores a value of type TimeInterval
        /// </summary>
        public static ParameterSpec TimeInterval => _mTimeInterval;
        /// <summary>
        /// Stores a value of type UnitWeight
        /// </summary>
        public static ParameterSpec UnitWeight => _mUnitWeight;
        /// <summary>
        /// Stores a value of type Url
        /// </summary>
        public static ParameterSpec Url => _mUrl;
        /// <summary>
        /// Stores a value of type Volume
        /// </summary>
        public static ParameterSpec Volume => _mVolume;
        /// <summary>
        /// Stores a value of type WarpingConstant
        /// </summary>
        public static ParameterSpec WarpingConstant => _mWarpingConstant;
        /// <summary>
        /// Stores a value of type Weight
        /// </summary>
        public static ParameterSpec Weight => _mWeight;
        /// <summary>
        /// Stores a value of type WeightPerUnitLength
        /// </summary>
        public static ParameterSpec WeightPerUnitLength => _mWeightPerUnitLength;
        /// <summary>
        /// Stores a value of type WireSize
        /// </summary>
        public static ParameterSpec WireSize => _mWireSize;
        /// <summary>
        /// Stores a value of type YesNo
        /// </summary>
        public static ParameterSpec YesNo => _mYesNo;

        #endregion
        #region Public Voids
        /// <summary>
        /// Prints the host's raw type identifier string, not the property name. For example, Length
        /// prints the SpecTypeId.Length identifier and not the word "Length". On an instance
        /// without an identifier this dereferences null and throws NullReferenceException.
        /// </summary>
        public override string ToString() => _revitParameterType.TypeId;
        /// <summary>
        /// Equality accepts two kinds of argument. A bare ForgeTypeId is compared directly, so
        /// Length.Equals(SpecTypeId.Length) is true without any conversion. A boxed ParameterSpec
        /// is compared by its wrapped identifier. Any other object, and null, gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The as-cast yields null for anything that is not a ForgeTypeId, including a boxed
            // ParameterSpec. That case then falls through to the struct check below.
            ForgeTypeId fTypeId = obj as ForgeTypeId;
            // The cast to object forces a plain reference null test, so any equality operators
            // that ForgeTypeId may define are not called here.
            if ((object)fTypeId != null && fTypeId.Equals(_revitParameterType))
                return true;
            // The pattern match unboxes the other struct. Its identifier's Equals is called on the
            // other instance, so an argument that holds no identifier dereferences null here and
            // throws NullReferenceException.
            if (obj is ParameterSpec dTypes) return dTypes._revitParameterType.Equals(_revitParameterType);
            // Reached for null, for unrelated types, and for a ForgeTypeId that differs from this
            // identifier.
            return false;
        }
        /// <summary>
        /// The hash delegates to the identifier, so two instances that are equal by identifier also
        /// hash alike. This keeps entries usable as dictionary keys alongside Equals. On an
        /// instance without an identifier it throws NullReferenceException.
        /// </summary>
        public override int GetHashCode() => _revitParameterType.GetHashCode();
        /// <summary>
        /// Routes through Equals, which boxes d2. Because of the implicit conversion, comparing
        /// with a ForgeTypeId operand, as in spec == SpecTypeId.Length, first wraps that identifier
        /// in a new ParameterSpec and then compares by identifier.
        /// </summary>
        public static bool operator ==(ParameterSpec d1, ParameterSpec d2) => d1.Equals(d2);
        /// <summary>
        /// Always the exact negation of ==, so the two operators can never disagree.
        /// </summary>
        public static bool operator !=(ParameterSpec d1, ParameterSpec d2) => !d1.Equals(d2);
        #endregion
    }
}
